/*
 * Holds one 1081 record describing a fiscal document and renders it as a pipe-delimited line.
 * ToString writes the fields in declaration order. The three nested enums are written as their
 * numeric values through an int? cast, and the date as day/month/year, so every null property
 * yields an empty field between pipes.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1081
    {
        public string Identificacao_Registro { get; private set; } = "1081";
        public TipoOperacao? Operacao { get; set; }
        public int? Documento { get; set; }
        public string Cliente_Fornecedor { get; set; }
        public ModeloDocumento? Modelo { get; set; }
        public DateTime? Data_Emissao { get; set; }
        public string Serie { get; set; }
        public int? Sub_Serie { get; set; }
        public TipoEmitente? Emitente { get; set; }
        public string Chave_NFe_CTe { get; set; }

        public Registro_1081() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            // Casting the nullable enum to int? prints its number, so Saida gives "1". A null
            // operation concatenates as an empty string.
            str += ((int?)Operacao + "|");
            str += ((Documento?.ToString()) + "|");
            // Cliente_Fornecedor is already a string, so the ?.ToString() only turns null into an
            // empty field.
            str += Cliente_Fornecedor?.ToString() + "|";
            // Models print their number without padding: NotaFiscal gives "1" and
            // NotaFiscalEletronica gives "55".
            str += ((int?)Modelo + "|");
            // The invariant culture keeps the "/" of the format whatever the current culture.
            // A null date gives an empty field.
            str += (Data_Emissao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|");
            str += ((Serie) + "|");
            str += (Sub_Serie?.ToString() + "|");
            str += ((int?)Emitente + "|");
            str += ((Chave_NFe_CTe) + "|");
            return str;
        }

        public enum TipoOperacao
        {
            Entrada = 0,
            Saida = 1 }

        /// <summary>
        /// Members are not listed in numeric order; for example, NotaFiscalServico = 3 sits among
        /// the larger codes. Only the assigned numbers reach the output, so the order here has no
        /// effect on it.
        /// </summary>
        public enum ModeloDocumento
        {
            NotaFiscal = 1, 
            NotaFiscalProdutor=4, 
            NotaFiscalEnergiaEletrica = 6, 
            NotaFiscalServicoTransporte = 7, 
            ConhecimentoTransporteRodoviario = 8, 
            ConhecimentoTransporteAquaviario = 9, 
            ConhecimentoAereo = 10, 
            ConhecimentoTransporteFerroviario = 11, 
            BilhetePassagemRodoviario = 13, 
            BilhetePassagemAquaviario = 14, 
            BilhetePassagemNotaBagagem = 15, 
            BilhetePassagemFerroviario = 16, 
            DespachoTransporte = 17, 
            ResumoMovimentoDiario = 18, 
            OrdemColetaCarga = 20, 
            NotaFiscalServicoComunicacao = 21, 
            NotaFiscalServicoTelecomunicacoes = 22, 
            AutorizacaoCarregamentoTransporte = 24, 
            ManifestoCarga = 25, 
            NotaFiscalServico = 3, 
            GNRE = 23, 
            ConhecimentoTransporteMultimodal = 26, 
            NotaFiscalFornecimentoAgua = 29, 
            NotaFiscalFornecimentoGas = 28, 
            ManifestoVoo = 30, 
            BilheteReciboPassageiro = 31, 
            NotaFiscalEletronica = 55, 
            NotaFiscalTransporteFerroviario = 27, 
            ConhecimentoTransporteEletronico = 57, 
            NotaFiscalEletronicaConsumidorFinal = 65,
            Outros = 36
        
        }
        public enum TipoEmitente
        {
            EmissaoPropria = 0,
            Terceiros = 1 }
    }
}
