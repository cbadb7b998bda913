using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// One pipe-delimited line for record type 1081, a fiscal document. Every field is nullable,
    /// and a null field becomes an empty column, so the number of columns never changes.
    /// </summary>
    public class Registro_1081
    {
        /// <summary>
        /// 	Operação 0-Entrada/1-Saída
        /// </summary>
        public TipoOperacao? Operacao { get; set; }
        /// <summary>
        /// 	N° documento fiscal
        /// </summary>
        public int? Documento { get; set; }

        /// <summary>
        /// 	Razão Social / Nome do Cliente-Fornecedor
        /// </summary>
        public string Cliente_Fornecedor { get; set; }

        /// <summary>
        /// 	Modelo do Documento
        /// </summary>
        public ModeloDocumento? Modelo { get; set; }


        /// <summary>
        /// 	Data de Emissão do documento fiscal
        /// </summary>
        public DateTime? Data_Emissao { get; set; }

        /// <summary>
        /// 	Série do documento fiscal
        /// </summary>
        public string Serie { get; set; }

        /// <summary>
        /// 	Sub-Série do documento fiscal
        /// </summary>
        public int? Sub_Serie { get; set; }

        /// <summary>
        /// 	Tipo de emitente
        /// </summary>
        public TipoEmitente? Emitente { get; set; }

        /// <summary>
        /// 	Chave da NF-e / CT-e
        /// </summary>
        public string Chave_NFe_CTe { get; set; }



        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1081";



        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1081()
        {
        }



        /// <summary>
        /// The line is a leading pipe, then the record id, then each field followed by a pipe, in
        /// the fixed order below. Reordering or dropping a step shifts every later column. With
        /// only Operacao set to Saida the result is "|1081|1" followed by nine pipes.
        /// </summary>
        public override string ToString()
        {
            // Client name, series and key are appended unchanged, so a '|' inside them would split
            // the column. The "dd/MM/yyyy" pattern keeps its '/' under the invariant
            // culture.
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";


            // Operação
            lvarString += (int?)Operacao + "|";



            // Número do documento
            lvarString += Documento + "|";



            // Cliente / Fornecedor
            lvarString += Cliente_Fornecedor?.ToString() + "|";

            // Modelo do documento
            lvarString += (int?)Modelo + "|";


            // Data de emissão - Formato "dd/MM/yyyy"
            lvarString += Data_Emissao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";



            // Série
            lvarString += Serie + "|";



            // Sub-Série
            lvarString += Sub_Serie + "|";

            // Emitente
            lvarString += (int?)Emitente + "|";

            // Chave da NF-e / CT-e
            lvarString += Chave_NFe_CTe + "|";

            return lvarString;
        }


        /// <summary>
        /// Written as its number, 0 or 1, so these values must stay as assigned.
        /// </summary>
        public enum TipoOperacao
        {
            /// <summary>
            /// 0-Entrada
            /// </summary>
            Entrada = 0,
            /// <summary>
            /// 1-Saída
            /// </summary>
            Saida = 1,
        }

        /// <summary>
        /// The members are not in numeric order. Only the assigned number reaches the file, so each
        /// model needs a number of its own, and changing an existing one changes the code written.
        /// </summary>
        public enum ModeloDocumento
        {
            /// <summary>
            /// 	Nota Fiscal
            /// </summary>
            NotaFiscal = 1,
            /// <summary>
            /// 	Nota Fiscal de Produtor
            /// </summary>
            NotaFiscalProdutor = 4,
            /// <summary>
            /// 	Nota Fiscal de Energia Elétrica
            /// </summary>
            NotaFiscalEnergiaEletrica = 6,
            /// <summary>
            /// 	Nota Fiscal de Serviço de Transporte
            /// </summary>
            NotaFiscalServicoTransporte = 7,
            /// <summary>
            /// 	Conhecimento de Transporte Rodoviário de Cargas
            /// </summary>
            ConhecimentoTransporteRodoviario = 8,
            /// <summary>
            /// 	Conhecimento de Transporte Aquaviário de Cargas
            /// </summary>
            ConhecimentoTransporteAquaviario = 9,
            /// <summary>
            /// 	Conhecimento Aéreo
            /// </summary>
            ConhecimentoAereo = 10,
            /// <summary>
            /// 	Conhecimento de Transporte Ferroviário de Cargas
            /// </summary>
            ConhecimentoTransporteFerroviario = 11,
            /// <summary>
            /// 	Bilhete de Passagem Rodoviário
            /// </summary>
            BilhetePassagemRodoviario = 13,
            /// <summary>
            /// 	Bilhete de Passagem Aquaviário
            /// </summary>
            BilhetePassagemAquaviario = 14,
            /// <summary>
            /// 	Bilhete de Passagem e Nota de Bagagem
            /// </summary>
            BilhetePassagemNotaBagagem = 15,
            /// <summary>
            /// 	Bilhete de Passagem Ferroviário
            /// </summary>
            BilhetePassagemFerroviario = 16,
            /// <summary>
            /// 	Despacho de Transporte
            /// </summary>
            DespachoTransporte = 17,
            /// <summary>
            /// 	Resumo de Movimento Diário
            /// </summary>
            ResumoMovimentoDiario = 18,
            /// <summary>
            /// 	Ordem de Coleta de Carga
            /// </summary>
            OrdemColetaCarga = 20,
            /// <summary>
            /// 	Nota Fiscal de Serviço de Comunicação
            /// </summary>
            NotaFiscalServicoComunicacao = 21,
            /// <summary>
            /// 	Nota Fiscal de Serviço de Telecomunicações
            /// </summary>
            NotaFiscalServicoTelecomunicacoes = 22,
            /// <summary>
            /// 	Autorização de Carregamento e Transporte
            /// </summary>
            AutorizacaoCarregamentoTransporte = 24,
            /// <summary>
            /// 	Manifesto de Carga
            /// </summary>
            ManifestoCarga = 25,
            /// <summary>
            /// 	Nota Fiscal de Serviço
            /// </summary>
            NotaFiscalServico = 3,
            /// <summary>
            /// 	GNRE
            /// </summary>
            GNRE = 23,
            /// <summary>
            /// 	Conhecimento de Transporte Multimodal de Cargas
            /// </summary>
            ConhecimentoTransporteMultimodal = 26,
            /// <summary>
            /// 	Nota Fiscal de Fornecimento de Água
            /// </summary>
            NotaFiscalFornecimentoAgua = 29,
            /// <summary>
            /// 	Nota Fiscal de Fornecimento de Gás
            /// </summary>
            NotaFiscalFornecimentoGas = 28,
            /// <summary>
            /// 	Manifesto de Voo
            /// </summary>
            ManifestoVoo = 30,
            /// <summary>
            /// 	Bilhete / Recibo do Passageiro
            /// </summary>
            BilheteReciboPassageiro = 31,
            /// <summary>
            /// 	Nota Fiscal Eletrônica
            /// </summary>
            NotaFiscalEletronica = 55,
            /// <summary>
            /// 	Nota Fiscal de Transporte Ferroviário de Carga
            /// </summary>
            NotaFiscalTransporteFerroviario = 27,
            /// <summary>
            /// 	Conhecimento de Transporte Eletrônico
            /// </summary>
            ConhecimentoTransporteEletronico = 57,
            /// <summary>
            /// 	Nota Fiscal Eletrônica ao Consumidor Final
            /// </summary>
            NotaFiscalEletronicaConsumidorFinal = 65,
            /// <summary>
            /// 	Outros
            /// </summary>
            Outros = 36,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            CTe = ConhecimentoTransporteEletronico
        }

        /// <summary>
        /// Written as 0 for own issue and 1 for third party.
        /// </summary>
        public enum TipoEmitente
        {
            /// <summary>
            /// 	Própria
            /// </summary>
            EmissaoPropria = 0,
            /// <summary>
            /// 	Terceiros
            /// </summary>
            Terceiros = 1,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            Proprio = EmissaoPropria,
            Terceiro = Terceiros,
            // The name 030 DOMINIO/clsIDominio_Nota_Terceiros_Antes_de_Segmentar.cs uses for the same value.
            EmissaoTerceiros = Terceiros
        }
    }
}
