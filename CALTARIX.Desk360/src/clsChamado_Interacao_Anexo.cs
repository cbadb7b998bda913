/*
 * Keeps the path and numeric size of one attachment; clsChamado sets Tamanho to 0 when the size
 * text does not convert to a double.
 */
namespace CALTARIX.Desk360
{
    public class clsChamado_Interacao_Anexo
    {
        private string myCaminho = string.Empty;
        public string Caminho
        {
            get
            {
                return myCaminho;
            }
            set
            {
                myCaminho = value;
            }
        }

        private double myTamanho = 0;
        public double Tamanho
        {
            get
            {
                return myTamanho;
            }
            set
            {
                myTamanho = value;
            }
        }
    }
}
