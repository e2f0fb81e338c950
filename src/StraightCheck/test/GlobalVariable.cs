using System;

namespace test
{
    public class GlobalVar
    {
        public GlobalVar()
        {

        }

        public static int globalParticipant = 1;
        public static int globalCurrentFile = 0;
        public static int globalTrial = 1;
        public static int MAX_TRIALS = 30;
        public static String path = Environment.CurrentDirectory;
        public static String myDirectory = path.Replace(@"\", @"\\") + System.IO.Path.DirectorySeparatorChar;
        public static int[] globalPics = {0, 1, 2};
    }
}
