// Stand-in for the ERP's automation object. It runs in process, and its run-context file holds
// the ERP database's OLE DB connection string as text.
using System.Diagnostics;
using System.IO;

namespace InsERT
{
    public class Navireo : _Navireo
    {
        public int IdentyfikatorProcesu { get; private set; }

        public ADODB.Connection TransConnection { get; private set; }

        public void Uruchom(string runContextFilePath)
        {
            TransConnection = new ADODB.Connection { ConnectionString = File.ReadAllText(runContextFilePath).Trim() };
            IdentyfikatorProcesu = Process.GetCurrentProcess().Id;
        }

        public void Zakoncz()
        {
            TransConnection = null;
        }
    }
}
