/*
 * Holds one device user as GetUsersAsync reads it; name and registration default to empty and
 * Departament to 1 when the response omits them.
 */
namespace BriveVan._Especifico.AZ.IDFace
{
    public class clsIDFace_UserRecord
    {
        public long Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        } = "";

        public string Registration
        {
            get;
            set;
        } = "";

        public int Departament
        {
            get;
            set;
        } = 1;

        public bool HasPhoto
        {
            get;
            set;
        } // preenchido via user_list_images
    }
}
