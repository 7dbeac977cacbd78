/*
 * Holds fixed defaults in the public static fields of the nested Config class. Nothing here
 * fetches or changes them, so readers get these values unless other code reassigns a field. The
 * title and post texts are read from the Tuner.FBTitleText and Tuner.FBText arrays when Config's
 * static fields are initialized, which happens by the time any of them is first read.
 */
namespace TechMgr {

    /// <summary>
    /// Remote config values. No config server answers here, so the program's own defaults stand.
    /// </summary>
    public class Remote {

        public class Config {

            /// <summary>
            /// These counts are plain fields, not readonly or const, so any code can overwrite them
            /// at run time, and the same holds for every other field in Config.
            /// </summary>
            public static int FBPostStraightWinNum = 5;
            public static int FBPostAddUpLoseNum = 10;
            public static int crossCellRate = 0;
            public static bool EnableOGCrossSell = false;
            public static bool IsNewIOSApp = false;
            public static string iosLink = "https://app.example/ios";
            /// <summary>
            /// Each text field copies its array element once, at type initialization. Both Tuner
            /// arrays must hold at least ten entries by then, or the initializer throws and every
            /// access to Config fails with a TypeInitializationException. Later writes into the
            /// arrays do not reach these fields.
            /// </summary>
            public static string FBTitleText_000 = Tuner.FBTitleText[0];
            public static string FBPostText_000 = Tuner.FBText[0];
            public static string FBTitleText_001 = Tuner.FBTitleText[1];
            public static string FBPostText_001 = Tuner.FBText[1];
            public static string FBTitleText_002 = Tuner.FBTitleText[2];
            public static string FBPostText_002 = Tuner.FBText[2];
            public static string FBTitleText_003 = Tuner.FBTitleText[3];
            public static string FBPostText_003 = Tuner.FBText[3];
            public static string FBTitleText_004 = Tuner.FBTitleText[4];
            public static string FBPostText_004 = Tuner.FBText[4];
            public static string FBTitleText_005 = Tuner.FBTitleText[5];
            public static string FBPostText_005 = Tuner.FBText[5];
            public static string FBTitleText_006 = Tuner.FBTitleText[6];
            public static string FBPostText_006 = Tuner.FBText[6];
            public static string FBTitleText_007 = Tuner.FBTitleText[7];
            public static string FBPostText_007 = Tuner.FBText[7];
            public static string FBTitleText_008 = Tuner.FBTitleText[8];
            public static string FBPostText_008 = Tuner.FBText[8];
            public static string FBTitleText_009 = Tuner.FBTitleText[9];
            public static string FBPostText_009 = Tuner.FBText[9];
            /// <summary>
            /// The URLs are numbered 001 to 009, with no 000 entry to match the texts above.
            /// </summary>
            public static string FBPostURL_001 = "https://social.example/studio-page/posts/1";
            public static string FBPostURL_002 = "https://social.example/studio-page/posts/2";
            public static string FBPostURL_003 = "https://social.example/studio-page/posts/3";
            public static string FBPostURL_004 = "https://social.example/studio-page/posts/4";
            public static string FBPostURL_005 = "https://social.example/studio-page/posts/5";
            public static string FBPostURL_006 = "https://social.example/studio-page/posts/6";
            public static string FBPostURL_007 = "https://social.example/studio-page/posts/7";
            public static string FBPostURL_008 = "https://social.example/studio-page/posts/8";
            public static string FBPostURL_009 = "https://social.example/studio-page/posts/9";
        }
    }
}
