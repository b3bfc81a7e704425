/*
 * Holds three shared static strings for test-log values, each starting empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace pcSqlite
{
    public partial class myFile
    {

        public static string testlog_at_csq = "";
        public static string testlog_connectStr = "";
        public static string testlog_at_gsv = "";
    }

}
