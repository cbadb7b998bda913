/*
 * Queries the boletos recorded in DDA for a due-date range and state, one page per call, and maps
 * the reply into nested data-contract types. Consultar_Pagina turns its arguments into query
 * parameters. It hands them, with a fixed scope string, to the shared clsConexao, which fills the
 * caller's Pagina and clsResposta by reference. Each Pagina holds Titulo entries, each wrapping a
 * Boleto whose date texts are parsed on demand. A caller pages by passing Proximo_Registro back as
 * the start record while Continua is true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Boletos a pagar registrados no DDA contra o pagador da credencial, uma página por chamada.
    /// </summary>
    public class clsDDA
    {
        private const string cntEscopo = "dda-info";

        /// <summary>
        /// The constructor refuses null, so Consultar_Pagina uses the connection without checking
        /// it.
        /// </summary>
        private readonly clsConexao myConexao;

        public clsDDA(clsConexao objConexao)
        {
            myConexao = objConexao ?? throw new ArgumentNullException(nameof(objConexao));
        }

        /// <summary>
        /// Consulta os boletos do estado (1 a pagar, 2 agendado, 3 liquidado) com vencimento no período, a partir
        /// do registro iRegistro_Inicio. Um corpo de sucesso que não se lê volta como exceção.
        /// </summary>
        public Exception Consultar_Pagina(DateTime dVencimento_Inicio, DateTime dVencimento_Fim, int iEstado, int iRegistro_Inicio, ref Pagina objPagina, ref clsResposta objResposta)
        {
            // Dates are written as day, month and four-digit year separated by dots, using the
            // invariant culture, so the query text is the same whatever the machine's regional
            // settings.
            Dictionary<string, string> dicParametros = new Dictionary<string, string>
            {
                { "dataVencimentoInicio", dVencimento_Inicio.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) },
                { "dataVencimentoFim", dVencimento_Fim.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) },
                { "codigoEstadoBoleto", iEstado.ToString() },
                { "numeroRegistroInicio", iRegistro_Inicio.ToString() }
            };
            // The endpoint comes from the connection's Ambiente. Results reach the caller only
            // through the two ref arguments and the returned exception.
            return myConexao.Consultar(clsEnderecos.DDA(myConexao.Ambiente), "boletos", dicParametros, cntEscopo, null, ref objPagina, ref objResposta);
        }

        /// <summary>
        /// Data do banco (dd.mm.aaaa, ddmmaaaa ou aaaa-mm-dd) ou nulo quando não se lê.
        /// </summary>
        private static DateTime? Ler_Data(string sTexto)
        {
            // Null or blank text fails every format and yields null. Trimming first lets padded
            // values parse, and an impossible day or month also yields null instead of throwing.
            return DateTime.TryParseExact((sTexto ?? string.Empty).Trim(), new[] { "dd.MM.yyyy", "ddMMyyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dData) ? dData : (DateTime?)null;
        }

        [DataContract]
        public class Pagina
        {
            private List<Titulo> myTitulos;

            [DataMember(Name = "numeroDocumentoPagador")]
            public string Pagador { get; set; }
            /// <summary>
            /// "S" quando há mais registros a partir de <see cref="Proximo_Registro"/>.
            /// </summary>
            [DataMember(Name = "indicadorContinuidade")]
            public string Indicador_Continuidade { get; set; }
            [DataMember(Name = "numeroProximoRegistro")]
            public int Proximo_Registro { get; set; }
            [DataMember(Name = "listaTitulo")]
            public List<Titulo> Titulos
            {
                // Recreated on read when the reply left the list out or null was assigned, so
                // callers can iterate without a null check.
                get { return myTitulos ?? (myTitulos = new List<Titulo>()); }
                set { myTitulos = value; }
            }
            /// <summary>
            /// Exact, case-sensitive match: null, empty or a lowercase "s" all end the paging.
            /// </summary>
            public bool Continua => Indicador_Continuidade == "S";
        }

        [DataContract]
        public class Titulo
        {
            [DataMember(Name = "boleto")]
            public Boleto Boleto { get; set; }
        }

        [DataContract]
        public class Boleto
        {
            [DataMember(Name = "codigoBarras")]
            public string Codigo_Barras { get; set; }
            [DataMember(Name = "valorBoleto")]
            public decimal Valor { get; set; }
            [DataMember(Name = "dataVencimento")]
            public string Vencimento_Texto { get; set; }
            /// <summary>
            /// Parsed again on every read. It is not a data member, so it is never written when the
            /// object is serialized.
            /// </summary>
            public DateTime? Vencimento => Ler_Data(Vencimento_Texto);
            [DataMember(Name = "dataRegistro")]
            public string Registro_Texto { get; set; }
            public DateTime? Registro => Ler_Data(Registro_Texto);
            [DataMember(Name = "numeroDocumentoBeneficiario")]
            public string Beneficiario { get; set; }
            [DataMember(Name = "tipoPessoaBeneficiario")]
            public string Tipo_Pessoa_Beneficiario { get; set; }
            [DataMember(Name = "nomeBeneficiario")]
            public string Nome_Beneficiario { get; set; }
            [DataMember(Name = "numeroDocumentoBeneficiarioFinal")]
            public string Beneficiario_Final { get; set; }
            [DataMember(Name = "tipoPessoaBeneficiarioFinal")]
            public string Tipo_Pessoa_Beneficiario_Final { get; set; }
            [DataMember(Name = "nomeBeneficiarioFinal")]
            public string Nome_Beneficiario_Final { get; set; }
            [DataMember(Name = "codigoDocumentoCobranca")]
            public string Documento_Cobranca { get; set; }
        }
    }
}
