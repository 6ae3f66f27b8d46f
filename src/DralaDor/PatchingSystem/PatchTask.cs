/*
 * Holds one saved patch job: the original, modified and patch paths, the patch format and the
 * schedule that runs it. The settings keep a list of these as XML, which needs public settable
 * properties and a parameterless constructor.
 */
using System;
using DralaDor.SchTasksSystem.TimeSchedulers;

namespace DralaDor.PatchingSystem
{
    /// <summary>
    /// A patch that a scheduled task creates; saved in the settings' Tasks list.
    /// </summary>
    [Serializable]
    public class PatchTask
    {
        public bool Active { get; set; }
        public string Name { get; set; }
        public string OrgPath { get; set; }
        public string ModPath { get; set; }
        public string PatchPath { get; set; }
        public Constants.PatchingSystem PatchingSystem { get; set; }
        public TimeScheduler TimeScheduler { get; set; }

        /// <summary>
        /// Used by the XML serializer, which creates the object and then fills its properties.
        /// </summary>
        public PatchTask()
        {
        }

        public PatchTask(bool active, string name, string orgPath, string modPath, string patchPath, Constants.PatchingSystem patchingSystem, TimeScheduler timeScheduler)
        {
            Active = active;
            Name = name;
            OrgPath = orgPath;
            ModPath = modPath;
            PatchPath = patchPath;
            PatchingSystem = patchingSystem;
            TimeScheduler = timeScheduler;
        }
    }
}
