/*
 * One user row from the device, filled by GetUsersAsync, which keeps only records with a positive
 * Id.
 */
namespace BriveVan._Especifico.AZ.IDFace
{
    public class clsIDFace_UserRecord
    {
        public long Id { get; set; }
        public string Name { get; set; } = "";
        public string Registration { get; set; } = "";
        public int Departament { get; set; } = 1;
        public bool HasPhoto { get; set; }
    }
}
