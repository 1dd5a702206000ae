/*
 * Edits CAN and CAN FD bit timing in a borderless popup owned by a FormCANBus. Each handler first
 * calls SetObjects with its sender, which points the shared F-fields at either the CAN or the FD
 * group of controls and its CANBitTiming; the helper methods then work only through those fields.
 * Setting bitTiming, and optionally bitTimingFD, fills a speed combo, which updates the error and
 * BRP labels and resets the sample-point track bar, whose scroll handler shows the chosen timing
 * and rebuilds the SJW list. BitTimingProp must be assigned before either property, because the
 * track bar setup reads its saved sample points. Ok pushes the speeds to Root, copies the chosen
 * timings into BitTimingProp entries 0 (CAN) and 1 (FD) and saves them to BitTiming.xml.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using EllaNor.Objects;
namespace EllaNor.PopupForms
{
    public partial class FormCANBusAdvanced : Form
    {
		CANBitTiming FbitTimingCAN;
		CANBitTiming FbitTimingFD;
		public FormCANBus Root;
		/// <summary>
		/// Current group, chosen by SetObjects; every helper below reads these fields, so
		/// SetObjects must run before them.
		/// </summary>
		CANBitTiming FbitTiming;
		Label FlabelSpeedErr;
		TrackBar FtrackBar;
		Label FlabelSamplingPoint;
		Label FlabelSeg1;
		Label FlabelSeg2;
		Label FBaudRatePrescaler;
		ComboBox FcomboBoxSJW;
		ComboBox FcomboSpeed;
		/// <summary>
		/// 0 for the CAN group and 1 for the FD group; it indexes BitTimingProp.BitTimingArr.
		/// </summary>
		int FindexBitTimingProp;
		
		/// <summary>
		/// Set control objekts as actual controls
		/// </summary>
		/// <param name="sender">objekt</param>
		private void SetObjects(object sender){
			
			// If the sender belongs to neither group, both flags stay false, FbitTiming ends up
			// null and the other fields keep the previous group's controls.
			bool cANCtrl = false;
			bool fDCtrl = false;
			
			if (sender is ComboBox){
				cANCtrl = ((sender as  ComboBox) == cbCurrCANSpeed) || ((sender as  ComboBox) == cbCANSJW);
				fDCtrl  = ((sender as  ComboBox) == cbCurrFDSpeed)  || ((sender as  ComboBox) == cbFDSJW);
			}
			
			if (sender is TrackBar){
				cANCtrl = (sender as  TrackBar) == tbCANSamplePoint;
				fDCtrl  = (sender as  TrackBar) == tbFDSamplePoint;
			}
			
			if (sender is TextBox){
				cANCtrl = (sender as  TextBox) == tbCurrCANSpeed;
				fDCtrl  = (sender as  TextBox) == tbCurrCANFDSpeed;
			}
			
			FbitTiming = null;
			if (cANCtrl) {
				FbitTiming = FbitTimingCAN;
				FlabelSpeedErr = lCANSpeedErr;
				FBaudRatePrescaler = lBaudRatePrescaler;
				FtrackBar = tbCANSamplePoint;
				FlabelSamplingPoint = lCANSamplingPoint;
				FlabelSeg1 = lCANSeg1;
				FlabelSeg2 = lCANSeg2;
				FcomboBoxSJW = cbCANSJW;
				FcomboSpeed = cbCurrCANSpeed;
				FindexBitTimingProp = 0;
			}
			if (fDCtrl) {
				FbitTiming = FbitTimingFD;
				FlabelSpeedErr = lFDSpeedErr;
				FBaudRatePrescaler = lBaudRatePrescaler;
				FtrackBar = tbFDSamplePoint;
				FlabelSamplingPoint = lFDSamplingPoint;
				FlabelSeg1 = lFDSeg1;
				FlabelSeg2 = lFDSeg2;
				FcomboBoxSJW = cbFDSJW;
				FcomboSpeed = cbCurrFDSpeed;
				FindexBitTimingProp = 1;
			}
		}
        
		/// <summary>
		/// Center label 
		/// </summary>
		/// <param name="title"></param>
        void CenterTitle(Label title)
        {
            // Example: panel width 256 and a title 81 wide give (256 - 81 - 16) / 2 = 79 with
            // integer division.
            title.Left = (gradientPanel1.Width - title.Width-16 )/2;
        }
        
        /// <summary>
		/// set SJW in ComboBox
		/// </summary>
		/// <param name="oneBitTiming"></param>        
        void SetSJWComboBox(OneBitTiming oneBitTiming)
        {
			// Builds the items "1" to SJWmax and selects the one equal to the current SJW; with
			// SJWmax 4 and SJW 2 the selected index is 1. If no item matches, the list stays
			// unselected after Clear.
			FcomboBoxSJW.Items.Clear();
			int sJWmax = oneBitTiming.SJWmax;
			if (bitTimingFD != null){
				sJWmax = oneBitTiming.SJWmax;
			}
			for (int i = 1; i <= sJWmax; i++)
			{
				FcomboBoxSJW.Items.Add(i.ToString());
			}
			int d;
			d = FcomboBoxSJW.Items.IndexOf(Convert.ToString(oneBitTiming.SJW));
			if (d >= 0){
				FcomboBoxSJW.SelectedIndex = d;
			}
		}
		
		/// <summary>
		/// Sampling point changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void tbarSamplePoint_Scroll(object sender, EventArgs e)
		{
			SetObjects(sender);
			
			// The track bar value is used directly as an index, which relies on
			// SetSamplePointTrackBar having set Maximum to Count - 1.
			OneBitTiming oneBitTiming = FbitTiming.BitTimingList[FtrackBar.Value];
			
			FlabelSamplingPoint.Text = "Sampling point   : " + oneBitTiming.CSP.ToString("N2") + " %";
			FlabelSeg1.Text = "TSeg1 : " + Convert.ToString(oneBitTiming.Tseg1);
			FlabelSeg2.Text = "TSeg2 : " + Convert.ToString(oneBitTiming.Tseg2);
			
			FBaudRatePrescaler.Text = "BRP: " + System.Convert.ToString(oneBitTiming.BRP);
			
			// Selecting an SJW item raises cbSJW_SelectedIndexChanged, which writes the same SJW
			// value back into this entry.
			SetSJWComboBox(oneBitTiming);
		}

		/// <summary>
		/// set one bit timing
		/// </summary>
		/// <param name="bitTimingProp"></param>
		/// <param name="oneBitTiming"></param>
		void SetBitTiming(ref EllaNor.Parser.XMLBase.OneBitTimingProp bitTimingProp, OneBitTiming oneBitTiming){
			// Passing the array element by ref writes straight into BitTimingArr; TSeg2 is
			// narrowed to a byte here.
			bitTimingProp.TSeg1 = oneBitTiming.Tseg1;
			bitTimingProp.TSeg2 = (byte)oneBitTiming.Tseg2;
			bitTimingProp.SJW = oneBitTiming.SJW;
			bitTimingProp.BRP = oneBitTiming.BRP;
			bitTimingProp.SP = oneBitTiming.CSP;
		}
		
		/// <summary>
		/// Stays true until Ok, Cancel or Escape clears it, so Deactivate closes Root only when
		/// focus is lost some other way.
		/// </summary>
		bool FormLostFocus = true;

		/// <summary>
		/// Click Ok button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnOk_Click(object sender, EventArgs e)
		{
			// Reads the number before the first space of a speed item; "500.00  kbit/s    Err.
			// 0.00 %" with scale 1000 gives 500000, and "2.00  Mbit/s ..." with scale 1000000
			// gives 2000000.
			ulong GetLong(string valStr, ulong scale){
				valStr = valStr.Split(' ')[0];
				valStr = valStr.Trim();
				return (ulong)(Convert.ToDouble(valStr) * scale);
			}

			// Cleared before Close so the Deactivate raised by closing does not also close Root.
			FormLostFocus = false;

            BitTimingProp.BitTimingArr[0].BR = GetLong(cbCurrCANSpeed.Text, 1000ul);
            Root.canBus.Speed = BitTimingProp.BitTimingArr[0].BR;
			
			if (bitTimingFD != null){
                BitTimingProp.BitTimingArr[1].BR = GetLong(cbCurrFDSpeed.Text, 1000000ul);
                Root.canBus.SpeedFD = BitTimingProp.BitTimingArr[1].BR;

                Root.AddRateToCombo(Root.cbCANFDSpeed, cbCurrCANSpeed.Text);
                Root.AddRateToCombo(Root.cbFDSpeed, cbCurrFDSpeed.Text);
            } else {
                Root.AddRateToCombo(Root.cbSpeed, cbCurrCANSpeed.Text);
                
			}
			
			Root.formAdvancedFlag = false;
			EllaNor.Objects.Globals.ProjectSaved = false;
			
			// The statements after Close still run; they read this form's track bar positions and
			// then save the file.
			this.Close();

			OneBitTiming oneBitTiming;

			// The CAN timing goes to entry 0 and the FD timing to entry 1, the same split that
			// FindexBitTimingProp uses.
			oneBitTiming = bitTiming.BitTimingList[tbCANSamplePoint.Value];
			SetBitTiming(ref BitTimingProp.BitTimingArr[0], oneBitTiming);

			if (bitTimingFD != null){
				oneBitTiming  = bitTimingFD.BitTimingList[tbFDSamplePoint.Value];
				SetBitTiming(ref BitTimingProp.BitTimingArr[1], oneBitTiming);
			}

			BitTimingProp.XMLSave(EllaNor.Objects.Globals.IniFilesDir + "BitTiming.xml");
		}
		
		/// <summary>
		/// Click Cancel button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnCancel_Click(object sender, EventArgs e)
		{
			FormLostFocus = false;
			Root.formAdvancedFlag = false;
			this.Close();
		}
		
		/// <summary>
		/// Set SJW
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void cbSJW_SelectedIndexChanged(object sender, EventArgs e)
		{
			
			if (!(sender is ComboBox)) return;
			
			SetObjects(sender);
			OneBitTiming oneBitTiming = FbitTiming.BitTimingList[FtrackBar.Value];
			
			// Items start at "1", so index 2 stores SJW 3.
			oneBitTiming.SJW = (byte)((sender as ComboBox).SelectedIndex + 1);
			FbitTiming.BitTimingList[FtrackBar.Value] = oneBitTiming;
		}
		
		/// <summary>
		/// Click rate
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void cbCurrCANSpeed_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!(sender is ComboBox)) return;
			
			SetObjects(sender);
			int index = (sender as ComboBox).SelectedIndex;
			// The index is -1 after the items are cleared, before anything is selected.
			if (index < 0) return;
			
			// Combo items are added in BitRateErrList order, so the same index picks the matching
			// rate entry.
			FlabelSpeedErr.Text = "Err. : " + FbitTiming.BitRateErrList[index].BRD.ToString("N2") + " %";
			FBaudRatePrescaler.Text = "BRP: " + FbitTiming.BitRateErrList[index].BRP.ToString();
			FbitTiming.BitRateCurrent = FbitTiming.BitRateErrList[index].BR;
			
			SetSamplePointTrackBar();
			
		}
		
		/// <summary>
		/// KeyPress
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void tbCurrCANSpeed_KeyPress(object sender, KeyPressEventArgs e)
		{

            // Marking the key handled drops any character that Globals.IsIntValue rejects.
            e.Handled = !Globals.IsIntValue(e.KeyChar);

        }
		
		/// <summary>
		/// Key Up
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void tbCurrCANSpeed_KeyUp(object sender, KeyEventArgs e)
		{
			
			SetObjects(sender);
			
			// Empty text disables Ok and stops here.
			btnOk.Enabled = (sender as TextBox).Text != "";
			
			if ((sender as TextBox).Text == "") return;
			// The accepted ranges depend on mode: with FD enabled, the arbitration rate must lie
			// in 500000–1000000 and the data rate in 100000–8000000; classic CAN allows
			// 8000–1000000. For example, 250000 typed in FD mode disables Ok.
			ulong bitRate = Convert.ToUInt32((sender as TextBox).Text);
			if (cbCurrFDSpeed.Enabled){
				if (sender == tbCurrCANSpeed){
					btnOk.Enabled =  bitRate >= 500000 && bitRate <= 1000000;
				} else {
					btnOk.Enabled =  bitRate >= 100000 && bitRate <= 8000000;
				}
			} else {
				btnOk.Enabled = bitRate >= 8000 && bitRate <= 1000000;
			}

			if (!btnOk.Enabled) return;
			
			// The typed rate is stored before SetCANSpeedComboBox rebuilds the list from
			// BitRateErrList.
			FbitTiming.BitRate = bitRate;
			SetCANSpeedComboBox(FcomboSpeed);
			
			// Ok stays disabled when a combo that is in use has no rate entries.
			btnOk.Enabled =	cbCurrCANSpeed.Items.Count > 0 && (!cbCurrFDSpeed.Enabled || cbCurrFDSpeed.Items.Count >0); 
		}
		
		
		/// <summary>
		/// New CAN speed
		/// </summary>
		/// <param name="comboBox">CAN speed</param>
		private void SetCANSpeedComboBox(ComboBox comboBox){
			
			SetObjects(comboBox);
			
			// Example: a classic CAN entry with BR 500000 and BRD 0 becomes "500.00  kbit/s
			// Err. 0.00 %".
			float deviderMult = FbitTiming.isCANFD? 1000000.0f : 1000.0f;
			string end = FbitTiming.isCANFD?  "  Mbit/s"  : "  kbit/s";
			string fF = "N2";

			comboBox.Items.Clear();
			
			for (int i = 0; i < FbitTiming.BitRateErrList.Count; i++) {
				string errStr = "    Err. " + FbitTiming.BitRateErrList[i].BRD.ToString("N2") + " %";
				float br = (float)FbitTiming.BitRateErrList[i].BR / deviderMult;
				
				string item = br.ToString(fF) + end +
					errStr;
				
				comboBox.Items.Add(item);
			}
			
			if (comboBox.Items.Count > 0) {
				comboBox.SelectedIndex = 0;
			}
			
			cbCurrCANSpeed_SelectedIndexChanged(comboBox, null);
			
			SetSamplePointTrackBar();
			
		}
		
		/// <summary>
		/// Sampling point changed
		/// </summary>
		private void SetSamplePointTrackBar(){

			FtrackBar.Minimum = 0;
			// An empty BitTimingList makes Maximum -1, and the method returns without moving the
			// bar.
			FtrackBar.Maximum = FbitTiming.BitTimingList.Count - 1;
			if (FtrackBar.Maximum < 0) return;
			
			FtrackBar.Value = 0;

			// Exact float comparison; the bar ends on the last entry whose CSP equals the saved
			// SP, or stays at 0 if none matches.
			for (int i = 0; i < FbitTiming.BitTimingList.Count; i++) {
				if(FbitTiming.BitTimingList[i].CSP == BitTimingProp.BitTimingArr[FindexBitTimingProp].SP)
				{
					FtrackBar.Value = i;
				}
			}

			// Calls the scroll handler directly to refresh the labels and the SJW list for the
			// chosen position.
			tbarSamplePoint_Scroll(FtrackBar, null);
		}
		
		#region Public
		/// <summary>
		/// Bit Tining
		/// </summary>
		public EllaNor.Parser.BitTimingProp BitTimingProp { get; set; }
		
		public CANBitTiming bitTiming
		{
			get{return FbitTimingCAN;}
			set {
				FbitTimingCAN = value;
				
				// Shows the raw rate in bit/s, then builds the CAN speed list.
				tbCurrCANSpeed.Text = Convert.ToString(FbitTimingCAN.BitRate);
				SetCANSpeedComboBox(cbCurrCANSpeed);
			}
		}

		public CANBitTiming bitTimingFD
		{
			get{return FbitTimingFD;}
			set {
				FbitTimingFD = value;
				
				// With null, the FD controls stay disabled from the constructor, and Ok takes the
				// classic-only path.
				if (FbitTimingFD == null) return;
				
				lCANTitle.Text = "Arbitration Phase Parameters";
				CenterTitle(lCANTitle);
				EnableControls(true);
				
				tbFDSamplePoint.Maximum = FbitTimingFD.BitTimingList.Count - 1;
				// Integer division: 1500000 is shown as "1 Mbit/s".
				lFDSpeed.Text = "CAN FD Speed  : " + Convert.ToString(FbitTimingFD.BitRate/1000000ul) + " Mbit/s";

				tbCurrCANFDSpeed.Text = Convert.ToString(FbitTimingFD.BitRate);
				SetCANSpeedComboBox(cbCurrFDSpeed);
			}
		}
		#endregion
		#region Constructor
		public FormCANBusAdvanced(FormCANBus parent)
		{
			InitializeComponent();
			
			Root = parent;
			EnableControls(false);
			
			CenterTitle(lCANTitle);
			CenterTitle(lFDTitle);
		}
		#endregion
		
		
		void FormCANBusAdvanced_Deactivate(object sender, EventArgs e)
		{
			// Clicking outside the popup closes both it and the parent form.
			if (FormLostFocus) {
				if (Root != null){
					Root.Close();
				}
				Close();
			}
		}
		
		void tbCurrCANSpeed_Validating(object sender, CancelEventArgs e)
		{
			
		}
		
		/// <summary>
		/// Toggles only the FD group, so the classic CAN controls are always usable.
		/// </summary>
		void EnableControls(bool enable){
			lFDTitle.Enabled = enable;
			lFDSpeed.Enabled = enable;
			lFDSamplingPoint.Enabled = enable;
			lFDSeg1.Enabled = enable;
			lFDSeg2.Enabled = enable;
			tbFDSamplePoint.Enabled = enable;
			lFDSJW.Enabled = enable;
			cbFDSJW.Enabled = enable;
			cbCurrFDSpeed.Enabled = enable;
			lFDSpeedErr.Enabled = enable;
			lCurrCANFDSpeed.Enabled = enable;
			tbCurrCANFDSpeed.Enabled = enable;
			lCANFDBitRate.Enabled = enable;
		}
		void FormCANBusAdvanced_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see Escape even while a child control has focus.
			if (e.KeyData == Keys.Escape)
            {
				FormLostFocus = false;
				Root.formAdvancedFlag = false;
				Close();
            }
		}
	}
}
