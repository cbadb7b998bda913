/*
 * Writes the M001 opening line, whose indicator is fixed: IND_MOV always reports
 * Bloco_sem_dados_informados, as no M records are held here.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_M001
    {
        private string mvarREG;
        public Registro_M001()
        {
            mvarREG = "M001";
        }
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                return Util.eIND_MOV.Bloco_sem_dados_informados;
            }
        }
        public override string ToString()
        {
            return "|" + mvarREG + "|" +
                    System.Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
        }
    }
}
