// Stand-in for ADODB's connection, which NuGet doesn't serve.
namespace ADODB
{
    public class Connection
    {
        public string ConnectionString { get; set; }
    }
}
