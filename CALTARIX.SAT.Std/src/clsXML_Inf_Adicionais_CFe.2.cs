/*
 * Renders a complementary-information text as an infAdic XML block, which ToString emits in both
 * branches.
 */
namespace CALTARIX.SAT.Std
{
    public class clsXML_Inf_Adicionais_CFe
    {

        private string myInfCpl = string.Empty;

        public string InfCpl
        {
            get { return myInfCpl; }
            set { myInfCpl = value; }
        }

        public override string ToString()
        {
            string res = "";

            // When no text was set, a fixed default message fills infCpl instead of the block
            // being left out.
            if (myInfCpl != "")
            {
                res += "<infAdic>";
                res += string.Format("<infCpl>{0}</infCpl>", this.myInfCpl);
                res += "</infAdic>";
            }
            else
            {
                res += "<infAdic>";
                res += "<infCpl>OBRIGADO PELA PREFERENCIA - VOLTE SEMPRE !!!</infCpl>";
                res += "</infAdic>";
            }

            return res;
        }
    }
}
