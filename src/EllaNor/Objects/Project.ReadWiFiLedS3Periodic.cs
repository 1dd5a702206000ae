/*
 * Loads a parsed BinRXD configuration into this project: WiFi and S3 settings go to the logger,
 * LED blocks go to the LED list, and periodic CAN outputs go to a custom bus. WiFi and S3 settings
 * are also merged into the global saved lists, and those lists are saved to disk. ReadPeriodicMsgs
 * adds each periodic root message first, then walks that root's chain of next messages. A final
 * pass adds any child messages still missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EllaNor.Blocks;
using EllaNor.Busses;
using EllaNor.Helpers;
using EllaNor.xmlObjects;
using FennoRel.FileObjects;
using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Objects
{
	//This is the project file itself
	public partial class Project
	{
		private void ReadWiFiSettings(BinRXD rxd)
		{
			if (rxd.ConfigWiFi != null) {

				Logger.WiFiSettings = new WiFi();
				this.Logger.WiFiSettings.FromRXD(rxd.ConfigWiFi);
				// The NTP server comes from the general config block, not from the WiFi block.
				this.Logger.WiFiSettings.NtpServer = rxd.Config[BinConfig.BinProp.NTPServer];

				// The main project's logger gets the same WiFi object, so a later change through
				// either logger shows in both.
				Globals.MainProject.Logger.WiFiSettings = this.Logger.WiFiSettings;
				Globals.MainProject.Logger.UseWiFi = true;

				for (int i = 0; i < Globals.WifiList.Count; i++) {
					if (ReferenceEquals(Globals.WifiList[i], this.Logger.WiFiSettings)) {
						string name = Globals.WifiList[i].Name;
						Globals.WifiList[i] = this.Logger.WiFiSettings;
						Globals.WifiList[i].Name = name;
						Globals.SaveWifiList();
						return;
					}
				}

				// Names act as the key here, so an entry whose name is already listed is not added
				// again. The list is saved either way.
				if (!Globals.WifiList.Any(x => x.Name == this.Logger.WiFiSettings.Name)) {
					Globals.WifiList.Add(this.Logger.WiFiSettings);
				}
				Globals.SaveWifiList();
			}
		}

		private void ReadLEDSettings(BinRXD rxd)
		{
			// Clearing first makes a second read replace the LED list instead of appending to it.
			this.LEDs.Clear();

			foreach (var msg in rxd.Where(x => x.Value.BinType == RXD.Blocks.BlockType.LED))
			{
				// Only BinLEDStatus instances are converted; any other block marked as LED type is
				// skipped.
				if (msg.Value is BinLEDStatus)
				{
					LED led = new LED();
					led.FromRXD(msg.Value as BinLEDStatus);
					this.LEDs.Add(led);
				}
			}
		}
		
		private void ReadS3Settings(BinRXD rxd)
		{
			if (rxd.ConfigS3 != null) {

				Logger.S3Settings = new S3Settings();
				Logger.S3Settings.Enabled = true;
				this.Logger.S3Settings.FromRXD(rxd.ConfigS3);

				for (int i = 0; i < Globals.S3List.Count; i++) {
					// The bucket acts as the key: an entry with the same bucket is replaced by the
					// loaded settings, keeping its label, instead of being added a second time.
					if (Globals.S3List[i].Bucket == this.Logger.S3Settings.Bucket) {
						this.Logger.S3Settings.Label = Globals.S3List[i].Label;
						Globals.S3List[i] = this.Logger.S3Settings;
						Globals.SaveS3List();
						return;
					}
				}
				Globals.S3List.Add(this.Logger.S3Settings);
				Globals.SaveS3List();
			}
		}

		public void ReadPeriodicMsgs(BinRXD rxd)
		{
			OutputMessage mbase;
			// Reuses the first custom bus, or creates one and adds it, so all periodic messages
			// share a single bus.
			var custbus = (CustomBus)Busses.Where(xo => xo.Type == BusType.Custom).FirstOrDefault();
			if (custbus == null) {
				custbus = new CustomBus();
				Busses.Add(custbus);
			}

			var periodics = new List<BinCanMessage>();
			// Sorting by the ID property fixes the order in which the messages are added below.
			foreach (var msg in rxd.Where(x => x.Value is BinCanMessage).OrderBy(x => x.Value[BinCanMessage.BinProp.ID]))
			{
				periodics.Add(msg.Value as BinCanMessage);
			}

			// Only root messages (periodic outputs; the messages logged, the chained children and
			// the UDS requests are not) go through this loop; child messages are reached through
			// their parent's chain or picked up by the last loop.
			foreach (var msg in periodics.Where(x => x[BinCanMessage.BinProp.Direction] == DirectionType.OutputPeriodic))
			{
				// The periodic block is added only once, and only if at least one periodic message
				// exists.
				if (custbus.Blocks.Where(x => x.Type == EllaNor.Blocks.BlockType.Periodic).Count() == 0) {
					custbus.AddBlock(EllaNor.Blocks.BlockType.Periodic);
				}

				mbase = new OutputMessage();
				OutputMessageHelper.FromRXD(mbase, msg, rxd);
				mbase.Linked = mbase.NextOutputID > 0;
				OutputMessage root = mbase;

				custbus.CanMessages.Add(mbase);

				// Channel index 0, 1 or 2 sets the flag of that number, and 3 or higher sets Can3.
				// A channel not below the bus count sets no flag. For example, chan 1 with two
				// busses sets Can1.
				byte chan = rxd.DetectBusChannel(msg[BinCanMessage.BinProp.InterfaceUID]);
				if (chan < Busses.Count) {
					if (chan == 0) mbase.Can0 = true;
					else if (chan == 1) mbase.Can1 = true;
					else if (chan == 2) mbase.Can2 = true;
					else mbase.Can3 = true;
				}

				if (msg[BinCanMessage.BinProp.NextOutputMessageID] > 0) {
					ushort uid = msg[BinCanMessage.BinProp.NextOutputMessageID];
					// The walk ends at a next ID of 0, or at an ID already on the bus. This keeps
					// a chain shared with an earlier root from being added twice.
					while (uid > 0 && !custbus.CanMessages.Any(x => x.ID == uid)) {
						var next = periodics.Where(x => x.Index == uid).FirstOrDefault();
						if (next == null) {uid = 0;}	//not in periodic msgs list
						else uid = next[BinCanMessage.BinProp.NextOutputMessageID];

						if (next != null) {
							mbase = new OutputMessage();
							OutputMessageHelper.FromRXD(mbase, next, rxd);
							mbase.Linked = true;
							mbase.IsChild = true;
							custbus.CanMessages.Add(mbase);
						}
					}
				}

				foreach (BinCanSignal block in rxd.Where(x => x.Value is BinCanSignal && msg.Includes(x.Value)).Select(x => x.Value).ToList())
				{
					object linked = rxd[block[BinCanSignal.BinProp.InputUID]];

					if (linked is BinInternalParameter)
					{
						InternalParam param = new InternalParam();
						param.ReadFromRXD(linked as BinInternalParameter, block, block[BinCanSignal.BinProp.Name], 0, 0, 0);
						// Parameters go to the root message, whose UID their signal holds.
						root.LinkedParameters.Add(param);
					}
				}

				// A sent message that is logged has an SD message taking it as input.
				if (rxd.Where(x=> x.Value is BinSDMessage && msg.Includes(x.Value)).Any())
				{
					root.LogTx = true;
				}
			}

			// Catches child messages that no chain walk reached, matched by ID against Index.
			// Messages already on the bus are left as they are.
			foreach (var msg in periodics.Where(x => x.Index > 0 && x[BinCanMessage.BinProp.Child]))
			{
				if (custbus.Blocks.Where(x => x.Type == EllaNor.Blocks.BlockType.Periodic).Count() == 0)
				{
					custbus.AddBlock(EllaNor.Blocks.BlockType.Periodic);
				}
				mbase = custbus.CanMessages.Where(x => x.ID == msg.Index).FirstOrDefault();
				if (mbase == null)
				{
					mbase = new OutputMessage();
					OutputMessageHelper.FromRXD(mbase, msg, rxd);
					custbus.CanMessages.Add(mbase);
				}
			}
		}
	}
}
