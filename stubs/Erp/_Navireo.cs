// Stand-in for the ERP's automation interface.
namespace InsERT
{
    public interface _Navireo
    {
        int IdentyfikatorProcesu { get; }

        ADODB.Connection TransConnection { get; }

        void Uruchom(string runContextFilePath);

        void Zakoncz();
    }
}
