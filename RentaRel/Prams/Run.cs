/*
 * Launches a stored software entry and reports an int status. Open starts from the entry's own
 * path, arguments, start folder and settings JSON; for entries of type 1 it instead reads those
 * four values from a row of the Softs table in the database at info.Path, chosen by a "cmdid=" or
 * "id=" argument. It then fills in a start folder, handles "@" commands such as emptying the
 * recycle bin, and runs the target elevated through RunProcessAsAdmin or through RyFiles.RunFile.
 * Open returns -1 for a missing row or a failed elevated start, 0 for a declined or unknown
 * command, 1 after emptying, and 37 after an elevated start.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using quadaDex;

namespace RentaRel.Prams
{
    public static class Run
    {
        /// <summary>
        /// Flag bits for SHEmptyRecycleBin, combined below.
        /// </summary>
        private const int SHERB_NOCONFIRMATION = 0x00000001;
        private const int SHERB_NOPROGRESSUI = 0x00000002;
        private const int SHERB_NOSOUND = 0x00000004;

        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        private static extern int SHEmptyRecycleBin(IntPtr handle, string root, int falgs);

        public static int Open(SoftInfo info, bool RunasAdmin)
        {
            string TruePath = info.TruePath;
            string RunPram = info.RunPram;
            string StartPath = info.StartPath;
            string SetJson = info.SetJson;

            if (info.SoftType == 1)
            {
                talveVik.DataProvider db = new talveVik.DataProvider();
                talveVik.IDbInterface conn = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

                // Only a return of 1 counts as connected; otherwise the lookup is skipped and the
                // entry's own values are used.
                if (conn.ConnDb(info.Path) == 1)
                {
                    var rq = new talveVik.RyQuickSQL("Softs");

                    string mWhere = "";

                    // The prefix is matched case-insensitively and cut off by its length: "cmdid="
                    // is 6 characters and "id=" is 3, so "id=42" queries the integer id 42 and
                    // "CmdId=abc" queries the string "abc". Both go in as parameters, not into the
                    // SQL text.
                    if (RunPram.StartsWith("cmdid=", StringComparison.OrdinalIgnoreCase))
                    {
                        mWhere = "CmdId=@CmdId"; rq.AddField("CmdId", RunPram.Substring(6));
                    }else  if (RunPram.StartsWith("id=", StringComparison.OrdinalIgnoreCase))
                        {
                        mWhere = "id=@id"; rq.AddField("id", RunPram.Substring(3).ToInt());
                    }

                    // Any other argument leaves mWhere empty, so no query runs and the entry's own
                    // values stay.
                    if(mWhere.Length>0)
                    {
                        string mSql = "select * from Softs where " + mWhere;

                        DataSet dset = conn.ReadData(mSql, rq);

                        if (db.HaveData(dset))
                        {
                            // Only the first matching row is used.
                            DataRow drow = dset.Tables[0].Rows[0];
                            TruePath = RyFiles.GetRealPath(drow["Path"].ToString());
                            RunPram = drow["RunPram"].ToString();
                            SetJson = drow["SetJson"].ToString();
                            StartPath = drow["StartPath"].ToString();
                        }
                        else
                        {
                            // With no matching row the dataset and connection are released before
                            // returning -1, and nothing is launched.
                            dset.Dispose(); conn.Free();
                            return (-1);
                        }
                        dset.Dispose();
                    }
                    conn.Free();
                }
            }
            // An empty start folder is taken from the target; trailing backslashes are trimmed
            // first so a folder target C:\Tools\ gives C:\ rather than C:\Tools, and a file
            // C:\Tools\a.exe gives C:\Tools. A target that does not exist leaves StartPath null.
            if (StartPath.Length == 0)
            {
                if (File.Exists(TruePath) || Directory.Exists(TruePath))
                {
                    StartPath = Path.GetDirectoryName(TruePath.TrimEnd('\\'));
                }
                else
                {
                    StartPath = null;
                }
            }

            // A leading "@" marks a built-in command instead of a path; the rest is matched
            // case-insensitively.
            if (TruePath.StartsWith("@", StringComparison.OrdinalIgnoreCase))
            {
                switch (TruePath.Substring(1).ToLower())
                {
                    case "emptyrecyclebin":
                        var eq= Msg.ShowMsg("是否确认要清空回收站?\r\n\r\n该操作不可逆！！！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (eq == DialogResult.Yes)
                        {
                            // The flags drop the shell's own confirmation, progress window and
                            // sound, since the user has just confirmed.
                            SHEmptyRecycleBin(IntPtr.Zero, "", SHERB_NOCONFIRMATION | SHERB_NOPROGRESSUI | SHERB_NOSOUND);
                             
                            return (1);
                        }
                        else return (0);
                    default: return (0);
                        
                }
            }

            // An explicit elevation request wins; otherwise the settings JSON can ask for it with
            // a RunAsAdmin flag, which defaults to false.
            if (RunasAdmin)
            {
                return RunProcessAsAdmin(TruePath, RunPram, StartPath);
            }
            else
            {
                Json  js = new Json(SetJson);
                 if (js.GetJsonValue("RunAsAdmin", false))
                {
                    return RunProcessAsAdmin(TruePath, RunPram, StartPath);
                }
                else
                {
                    return RyFiles.RunFile(TruePath, RunPram, StartPath);
                }
            }
            
        }

        public static int RunProcessAsAdmin(string exeName, string parameters, string CurrentDirectory)
        {

            try
            {
                ProcessStartInfo proc = new ProcessStartInfo();
                // The runas verb only takes effect with UseShellExecute set, and ErrorDialog lets
                // the shell report a failed start itself.
                proc.UseShellExecute = true;
                proc.WorkingDirectory = CurrentDirectory;
                proc.FileName = exeName;
                proc.Verb = "runas";
                proc.Arguments = parameters;
                proc.ErrorDialog = true;
                Process myProc = Process.Start(proc);
                // Process.Start can return null when no new process is started; the returned
                // object is released at once because the process is not tracked.
                if (myProc != null) myProc.Dispose();
                // Returns 37 whenever Start does not throw, whether or not a process object came
                // back.
                return (37);
            }
            catch
            {
                // Any exception, including the user declining the elevation prompt, gives -1.
                return (-1);
            }
        }
    }
}
