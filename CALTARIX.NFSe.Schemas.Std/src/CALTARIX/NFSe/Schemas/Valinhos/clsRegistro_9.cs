/*
 * Writes the Valinhos trailer line: the record type 9 followed by the count of cancelled NFSe with
 * width 6. The caller sets that count, and nothing here counts the lines.
 */
using System.Xml.Serialization;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.NFSe.Schemas.Valinhos
{
    public class clsRegistro_9
    {
        private int myQtde_NFSe_Cancelamento = 0;
        private const int myTipo_Registro_9 = 009;

        public int Tipo_Registro_9 { get { return myTipo_Registro_9; } }

        public int Qtde_NFSe_Cancelemento
        {
            get { return myQtde_NFSe_Cancelamento; }
            set { myQtde_NFSe_Cancelamento = value; }
        }

        public override string ToString()
        {
            string Mensagem = string.Empty;

            Mensagem += Tipo_Registro_9.ToString();
            Mensagem += Qtde_NFSe_Cancelemento.ToString().Pegar_Texto_Largura_Fixa(6);

            return Mensagem;
        }
    }
}
