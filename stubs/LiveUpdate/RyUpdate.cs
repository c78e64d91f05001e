// Stand-in for the outside update checker LiveUpdate (no update server can be had here): CheckUpdate
// asks the update URL on a background thread and never blocks the caller; a failed request does
// nothing, and no update is ever installed.
using System;
using System.Net;
using System.Threading;

namespace LiveUpdate
{
    public class RyUpdate
    {
        private readonly string url;

        public RyUpdate(string url)
        {
            this.url = url;
        }

        public void CheckUpdate()
        {
            var thread = new Thread(() =>
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        client.DownloadString(url);
                    }
                }
                catch (Exception)
                {
                }
            })
            { IsBackground = true };
            thread.Start();
        }
    }
}
