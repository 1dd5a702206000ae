/*
 * Holds one project's buses, bus library, channel configuration, triggers, LEDs, logger settings,
 * LIN table and snapshots, and ties the project to a folder on disk named after it under
 * PathHelper.ProjectFilesPath. The trigger queries scan Triggers to report whether a DBC's
 * messages or digital inputs are referenced. Buses are created and looked up by type and index.
 * Clear and Rename change both the in-memory state and the folder on disk. ProjectDir is derived
 * from Name, so the folder work must happen while Name still holds the old value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EllaNor.Busses;

using EllaNor.xmlObjects;
using FennoRel.FileObjects;
using FennoRel.Helpers;


namespace EllaNor.Objects
{
    public partial class Project
    {
        #region Props
        public String Name { get; set; }
        /// <summary>
        /// Recomputed from Name on every read, with a trailing backslash; for example, Name "Demo"
        /// gives ProjectFilesPath combined with "Demo\".
        /// </summary>
        public String ProjectDir { get { return Path.Combine(PathHelper.ProjectFilesPath, Name) + "\\"; } }

        public List<Bus> Busses { get; set; } = null;
        public Library Library { get; set; }

        public ReferenceCollection BusChannelsConfig { get; set; }

        public List<Trigger> Triggers { get; set; }
        public List<LED> LEDs { get; set; }
        /// <summary>
        /// Stays null after construction; Clear is the shown method that assigns it.
        /// </summary>
        public LoggerSettings Logger { get; set; } = null;

        public LdfTable LinTable { get; set; }

        
        public List<SnapshotFile> Snapshots { get; set; } = new List<SnapshotFile>();

        public Guid GUID { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Returns true at the first trigger whose condition points at a message matching, by
        /// EqualProps, any message of the given DBC. A by-parameter condition supplies its Parent
        /// as the message, and a by-CAN-Id condition supplies its DbcMessage. Triggers with no
        /// condition, or with any other type, are skipped.
        /// </summary>
        public bool IsDBCUsedInTriggers(DBC dbc)
        {
            foreach (var trigger in Triggers)
            {
                if (trigger.Condition != null)
                {
                    if (trigger.Condition.Type == TriggerType.ByParameter)
                    {
                        foreach (var message in dbc.Messages)
                        {
                            if (message.EqualProps((trigger.Condition as TriggerByParameter).Parent as DbcMessage))
                            {
                                return true;
                            }
                        }
                    }
                    else if (trigger.Condition.Type == TriggerType.ByCANId)
                    {
                        foreach (var message in dbc.Messages)
                        {
                            if (message.EqualProps((trigger.Condition as TriggerByCANId).DbcMessage))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public bool IsLDFUsedInTriggers(LDF ldf)
        {
            return false;
        }

        /// <summary>
        /// When checkSpecificChannel is false, any digital trigger counts. When it is true, only a
        /// trigger whose PhysicalNumber equals digChannelIndex counts; for example, index 2 matches
        /// only triggers on physical input 2.
        /// </summary>
        public bool IsDigitalUsedInTriggers(bool checkSpecificChannel = false, byte digChannelIndex = 0)
        {
            foreach (var trigger in Triggers)
            {
                if (trigger.Condition != null)
                {
                    if (trigger.Condition.Type == TriggerType.ByDigital)
                    {
                        if (!checkSpecificChannel)
                            return true;
                        else
                        {
                            if (digChannelIndex == (trigger.Condition as TriggerByDigital).PhysicalNumber)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        private BusType BusTypeByStr(string BusTypeStr)
        {
            // The match is exact and case-sensitive: only "FLEXRAY" gives FlexRay, and any other
            // string, including "flexray", falls through to Can.
            switch (BusTypeStr)
            {
                case "FLEXRAY":
                    return BusType.FlexRay;
                default:
                    return BusType.Can;
            }
        }

        #endregion

        #region Constructors
        public Project()
        {
            Name = "New Project";
            Busses = new List<Bus>();
            Triggers = new List<Trigger>();
            Library = new Library();
            // Built over the Library instance created on the line above, so the two must stay in
            // this order.
            BusChannelsConfig = new ReferenceCollection(Library);
    
            SDCard.InitialEnableState = true;
            LEDs = new List<LED>();
        }

        /// <summary>
        /// add a bus to the project
        /// </summary>
        public Bus AddBus(BusType busType, byte index)
        {
            // Bus.GetBusClass picks the concrete type, which is instantiated through its
            // parameterless constructor. The name is the upper-cased type plus the index; for
            // example, Can with index 1 gives "CAN1". Existing entries are not checked, so adding
            // the same type and index twice stores two buses.
            Bus newBus = (Bus)Activator.CreateInstance(Bus.GetBusClass(busType));
            newBus.Type = busType;
            newBus.Index = index;
            newBus.Name = busType.ToString().ToUpper() + index.ToString();
            Busses.Add(newBus);
            return newBus;
        }
        /// <summary>
        /// find a bus in the project 
        /// </summary>
        public Bus GetBus(BusType busType, byte index)
        {
            // Linear search that returns the first bus matching both type and index, or null if
            // none matches.
            for (int i = 0; i < Busses.Count; i++)
            {
                if (Busses[i].Type == busType && Busses[i].Index == index)
                    return Busses[i];

            }
            return null;
        }

        public Bus GetBus(string busType, byte index)
        {
            return GetBus(BusTypeByStr(busType), index);

        }

        /// <summary>
        /// clear the whole project 
        /// </summary>
        internal void Clear()
        {
            // The current folder is deleted while Name still holds the old value, because
            // ProjectDir is built from Name. A fresh "New Project" folder is then created.
            if (Directory.Exists(ProjectDir))
                Directory.Delete(ProjectDir, true);
            Directory.CreateDirectory(PathHelper.ProjectFilesPath + "\\New Project");

            Name = "New Project";
            Busses.Clear();
            Library.Clear();
            Triggers.Clear();
            BusChannelsConfig.Clear();
            Snapshots.Clear();
            Logger = new LoggerSettings();
            Logger.S3Settings.Enabled = false;
        }

        public void Rename(string newName)
        {
            // The comparison is ordinal and case-sensitive, so a change only in case still moves
            // the folder.
            if (Name != newName)
            {
                try
                {
                    string newProjectName = PathHelper.ProjectFilesPath + "\\" + newName;

                    // An existing folder with the target name is deleted with all its contents so
                    // the move can take its place, unless it is the project's own folder, which a
                    // case-insensitive disk finds under a name that differs only in case.
                    if (Directory.Exists(newProjectName) && !string.Equals(newName, Name, StringComparison.OrdinalIgnoreCase))
                        Directory.Delete(newProjectName, true);
                    // Name is assigned only after a successful move, so ProjectDir here still
                    // points to the old folder. If the delete or the move throws, the exception is
                    // swallowed and Name keeps its old value.
                    Directory.Move(ProjectDir, newProjectName );
                    Name = newName;
                }
                catch
                {
                }
            }
        }

        #endregion


    }
}
