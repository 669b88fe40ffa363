using System;
using SupervisionTool.Commons;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The program keeps its state in static classes (SSCommon, MainDataList): the tests that use it run
    /// one after another.
    /// </summary>
    [CollectionDefinition(NAME)]
    public class SupervisionToolStatics
    {
        public const string NAME = "SupervisionTool statics";

        /// <summary>Reads the installed files (Config\) from the build output instead of the runner's folder.</summary>
        public static void UseBuildOutput()
        {
            SSCommon.g_ApplicationPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        }
    }
}
