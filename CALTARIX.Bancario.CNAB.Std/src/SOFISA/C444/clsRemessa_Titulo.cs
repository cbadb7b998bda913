/*
 * Groups the records that describe one title in a remittance: the transaction record, the sacador
 * record and the message record. All three references start as null and are assigned only by the
 * caller. Nothing here builds or checks them, so code that reads a title must allow for any of
 * them being null.
 */
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Titulo
    {
        private clsRemessa_Registro_Transacao myRegistro_Transacao = null;

        private clsRemessa_Registro_Sacador myRegistro_Sacador = null;

        private clsRemessa_Registro_Mensagem myRegistro_Mensagem = null;

        public clsRemessa_Titulo()
        {
        }

        public clsRemessa_Registro_Transacao Registro_Transacao
        {
            get
            {
                return myRegistro_Transacao;
            }
            set
            {
                myRegistro_Transacao = value;
            }
        }

        public clsRemessa_Registro_Sacador Registro_Sacador
        {
            get
            {
                return myRegistro_Sacador;
            }
            set
            {
                myRegistro_Sacador = value;
            }
        }

        public clsRemessa_Registro_Mensagem Registro_Mensagem
        {
            get
            {
                return myRegistro_Mensagem;
            }
            set
            {
                myRegistro_Mensagem = value;
            }
        }
    }
}
