using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.SAT.Std.Elgin;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Impressão do cupom da NFC-e (autorizada ou cancelada) na impressora térmica Elgin, a partir do XML autorizado da
    /// nota, como o comando IMPRIMIR_NFCE do Interop faz. Devolve a exceção em vez de lançar; null quando imprimiu.
    /// </summary>
    public static class clsImpressao_NFCe
    {
        private const string cntImpressora_Modelo = "i9";
        private const int cntImpressora_USB = 1;

        /// <summary>Uma via do cupom da NFC-e autorizada.</summary>
        public static Exception Imprimir(clsSessao objSessao, ConexaoSqlClient objConexao, int iFiou_ID)
        {
            return _Imprimir(objSessao, objConexao, n => n.ID = iFiou_ID, iFiou_ID.ToString(), false);
        }

        /// <summary>Uma via do cupom da NFC-e de chave primária sFiou_Pkey (o comando IMPRIMIR_NFCE do Interop).</summary>
        public static Exception Imprimir(clsSessao objSessao, ConexaoSqlClient objConexao, string sFiou_Pkey)
        {
            return _Imprimir(objSessao, objConexao, n => n.Pkey = sFiou_Pkey, sFiou_Pkey, false);
        }

        /// <summary>O cupom de cancelamento da NFC-e cancelada.</summary>
        public static Exception Imprimir_Cancelamento(clsSessao objSessao, ConexaoSqlClient objConexao, int iFiou_ID)
        {
            return _Imprimir(objSessao, objConexao, n => n.ID = iFiou_ID, iFiou_ID.ToString(), true);
        }

        /// <summary>O cupom de cancelamento da NFC-e de chave primária sFiou_Pkey (IMPRIMIR_CANCELAMENTO_NFCE do Interop).</summary>
        public static Exception Imprimir_Cancelamento(clsSessao objSessao, ConexaoSqlClient objConexao, string sFiou_Pkey)
        {
            return _Imprimir(objSessao, objConexao, n => n.Pkey = sFiou_Pkey, sFiou_Pkey, true);
        }

        private static Exception _Imprimir(clsSessao objSessao, ConexaoSqlClient objConexao, Action<clsNota_Fiscal_Propria> Atribuir_Chave, string sNota, bool bCancelamento)
        {
            try
            {
                clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(objSessao, objConexao);
                Atribuir_Chave(objNota_Fiscal);
                if (!objNota_Fiscal.Carregar())
                    return new MensagemInformativa_Exception("A nota " + sNota + " não foi localizada.");

                // Sem o XML autorizado não há o que imprimir.
                if (!objNota_Fiscal.Pegar_XML_NFe_Autorizado(out string sXML_Autorizado))
                    return new MensagemInformativa_Exception("Não foi possível obter o XML da NFC-e autorizada.");

                // Impressora na USB; zero na abertura quer dizer conexão pronta.
                int iResultado = E1_Impressora01.AbreConexaoImpressora(cntImpressora_USB, cntImpressora_Modelo, "USB", 0);
                if (iResultado != 0)
                    return new MensagemInformativa_Exception("Falha ao abrir a impressora da NFC-e. Código de erro: " + iResultado);

                try
                {
                    iResultado = bCancelamento
                        ? E1_Impressora01.ImprimeXMLCancelamentoNFCe(sXML_Autorizado, 1, "0123456789", 0)
                        : E1_Impressora01.ImprimeXMLNFCe(sXML_Autorizado, 1, "0123456789", 4);
                    if (iResultado < 0)
                        return new MensagemInformativa_Exception("Falha ao imprimir a NFC-e. Código de erro: " + iResultado);

                    E1_Impressora01.AvancaPapel(5);
                    E1_Impressora01.Corte(3);
                    return null;
                }
                finally
                {
                    E1_Impressora01.FechaConexaoImpressora();
                }
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
