/*
 * Holds an optional product text and renders it as an XML element fragment.
 */
namespace CALTARIX.SAT.Std
{
    public class clsXML_InfAdicionais_Produto
    {
        private string myInfAdProd = string.Empty;

        public string InfAdProd
        {
            get { return myInfAdProd; }
            set { myInfAdProd = value; }
        }

        public override string ToString()
        {
            string res = "";

            // Empty text yields an empty string, so the element is left out of the concatenated
            // output.
            if (myInfAdProd != "")
                res += string.Format("<InfAdProd>{0}</InfAdProd>", this.myInfAdProd);
            
            return res;
        }
    }
}
