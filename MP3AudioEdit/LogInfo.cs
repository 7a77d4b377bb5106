/*
 * Keeps small settings and history lists as files in the user's temp folder. One file holds a
 * single byte for the show-at-startup flag, and two others hold a recent-file list and a bookmark
 * list, one entry per line with the oldest first. Both list appenders follow the same read, trim,
 * rewrite and append steps under the MaxLogs cap.
 */
using System;
using System.IO;
using System.Linq;

namespace MP3AudioEdit
{
    class LogInfo
    {

        /// <summary>
        /// Cap on list entries; when a list already holds this many, the oldest is dropped before
        /// appending.
        /// </summary>
        private static int MaxLogs = 10;

        public static void WriteOfCheckShowStartUp(bool bShow)
        {
            String strFilePath = Path.GetTempPath();
            String strFileName = "cs.dat";

            strFilePath += strFileName;

            byte[] bytes = new byte[1];
            // Stored as 1 for show and 0 for hide, and read back by CheckShowStartUp.
            if (bShow)
                bytes[0] = 1;
            else
                bytes[0] = 0;

            File.WriteAllBytes(strFilePath, bytes);
        }

        public static bool CheckShowStartUp()
        {
            String strFilePath = Path.GetTempPath();
            String strFileName = "cs.dat";

            strFilePath += strFileName;

            // A missing file means the flag was never written, so the default is to show.
            if (!File.Exists(strFilePath))
            {
                return true;
            }

            byte[] bytes = File.ReadAllBytes(strFilePath);

            // Only the first byte is read; any nonzero value counts as show.
            if (bytes[0] == 0)
                return false;
            return true;
        }

        public static void AppendLogs(String strFileName)
        {
            String strFilePath = Path.GetTempPath();
            String strSaveFileName = "rf.dat";
            strFilePath += strSaveFileName;
            string line;

            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

            // First entry: create the file holding just this name, with no trimming needed.
            if (!File.Exists(strFilePath))
            {
                using (StreamWriter SW = File.CreateText(strFilePath))
                {
                    SW.WriteLine(strFileName);
                }
            }
            else
            {
                using (StreamReader r = File.OpenText(strFilePath))
                {
                    while ((line = r.ReadLine()) != null)
                    {
                        list.Add(line);
                    }

                    if (list.Count >= MaxLogs)
                    {
                        // Trace with MaxLogs 10: a file of 10 lines gives k = 1, so only the
                        // oldest line is removed, leaving 9 and letting the append bring it back
                        // to 10.
                        for (int k = MaxLogs - list.Count + 1; k > 0; --k)
                        {
                            list.RemoveAt(0);
                        }
                    }
                }

                // The trimmed list is written back before the duplicate check, so the trimming
                // persists even when nothing is appended.
                File.WriteAllLines(strFilePath, list.ToArray());

                // Skips appending when the newest entry already equals this name, so the same name
                // given twice in a row leaves one entry; earlier copies further back are kept.
                if (list.Count > 0 && list.Last() == strFileName)
                {
                    return;
                }

                using(StreamWriter SW = File.AppendText(strFilePath))
                {
                    SW.WriteLine(strFileName);
                }
                
            }
        }

        public static void DeleteAllLogs()
        {
            String strFilePath = Path.GetTempPath();
            String strSaveFileName = "rf.dat";
            strFilePath += strSaveFileName;
            File.Delete(strFilePath);
        }

        public static String[] ReadAllLogs()
        {
            String strFilePath = Path.GetTempPath();
            String strSaveFileName = "rf.dat";
            strFilePath += strSaveFileName;
            if (!File.Exists(strFilePath))
            {
                // Returns null, not an empty array, when no list exists yet; callers must check
                // for it.
                return null;
            }

            return File.ReadAllLines(strFilePath);
        }

        public static void AppendBookMark(String strBookmark)
        {
            String strFilePath = Path.GetTempPath();
            String strSaveFileName = "bookmark.dat";
            strFilePath += strSaveFileName;
            string line;

            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

            if (!File.Exists(strFilePath))
            {
                using (StreamWriter SW = File.CreateText(strFilePath))
                {
                    SW.WriteLine(strBookmark);
                }
            }
            else
            {
                using (StreamReader r = File.OpenText(strFilePath))
                {
                    while ((line = r.ReadLine()) != null)
                    {
                        list.Add(line);
                    }

                    // Same trimming and duplicate rule as AppendLogs, applied to the bookmark
                    // file.
                    if (list.Count >= MaxLogs)
                    {
                        for (int k = MaxLogs - list.Count + 1; k > 0; --k)
                        {
                            list.RemoveAt(0);
                        }
                    }
                }

                File.WriteAllLines(strFilePath, list.ToArray());

                if (list.Count > 0 && list.Last() == strBookmark)
                {
                    return;
                }

                using (StreamWriter SW = File.AppendText(strFilePath))
                {
                    SW.WriteLine(strBookmark);
                }
            }
        }
    }
}
