/*
 * Starts the editor: it enables visual styles, turns off compatible text rendering by default, and
 * runs the MP3AudioEditor form as the message loop.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MP3AudioEditor());
        }
    }
}
