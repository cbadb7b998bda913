/*
 * Stores a note's fiscal-document settings as plain properties: purpose, environment, emission
 * type, final-consumer flag and buyer presence as enums, plus the access key, batch and RPS
 * numbers, receipt, authorization protocol, contingency data and SAT serial. Every property is a
 * direct get/set over its backing field with no validation. Nothing here checks that related
 * fields agree, for example that a contingency date goes with a contingency emission type. Each
 * enum uses explicit integers, so casting to or from int always gives the listed values.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Serialization;
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.NFe;
using CALTARIX.NFSe;
using BriveVan;
using BriveVan.Objetos.NFe;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Eletronica
    {
        /// <summary>
        /// Desconhecido = 0 is also the starting value of myFinalidade, so an object whose
        /// Finalidade was never set reads as Desconhecido.
        /// </summary>
        public enum eFinalidade
        {
            Desconhecido = 0,
            Normal = 1,
            Complementar = 2,
            Ajuste = 3,
            Devolucao = 4,
            Nota_Credito = 5,
            Nota_Debito = 6
        }


        /// <summary>
        /// Only 1 and 2 are named besides Desconhecido; casting any other int to this enum gives an
        /// unnamed value rather than an exception.
        /// </summary>
        public enum eTipo_Ambiente
        {
            Desconhecido = 0,
            Producao = 1,
            Homologacao = 2
        }


        /// <summary>
        /// The named values run from 0 to 7 without gaps, and myTipo_Emissao starts at
        /// Desconhecido.
        /// </summary>
        public enum eTipo_Emissao
        {
            Desconhecido = 0,
            Normal = 1,
            Contingencia_FS = 2,
            Contingencia_SCAN = 3,
            Contingencia_DPEC = 4,
            Contingencia_FS_DA = 5,
            Contingencia_SVC_AN = 6,
            Contingencia_SVC_RS = 7
        }

        /// <summary>
        /// This enum has no Desconhecido member, so a new object starts as Normal (0) and looks the
        /// same as one explicitly set to Normal.
        /// </summary>
        public enum eindFinal
        {
            Normal = 0,
            Consumidor_Final = 1
        }

        /// <summary>
        /// The values jump from 5 to 9, leaving 6 to 8 unnamed, so code that switches on or loops
        /// over this enum must not assume a contiguous range.
        /// </summary>
        public enum eindPres
        {
            Nao_se_aplica = 0,
            Operacao_presencial = 1,
            Operacao_nao_presencial_pela_Internet = 2,
            Operacao_nao_presencial_Teleatendimento = 3,
            NFC_e_em_operacao_com_entrega_a_domicilio = 4,
            Operacao_presencial_fora_do_estabelecimento = 5,
            Operacao_nao_presencial_outros = 9
        }

        public string Numero_Serie_Equipamento_SAT
        {
            get { return myNumero_Serie_Equipamento_SAT; }
            set { myNumero_Serie_Equipamento_SAT = value; }
        }

        /// <summary>
        /// Starts null, so Chave_Acesso returns null until a key is assigned.
        /// </summary>
        private NFe.clsChave_Acesso myChave_Acesso = null;
        private int myNumero_Lote_NFSe_Interno = 0;
        private eTipo_Emissao myTipo_Emissao = eTipo_Emissao.Desconhecido;
        private eTipo_Ambiente myTipo_Ambiente = eTipo_Ambiente.Desconhecido;
        private eFinalidade myFinalidade = eFinalidade.Desconhecido;
        /// <summary>
        /// DateTime.MinValue means that no contingency entry date has been set.
        /// </summary>
        private DateTime myContingencia_Data_Entrada = DateTime.MinValue;
        private string myContingencia_Justificativa = String.Empty;
        private eindFinal myIndicador_Consumidor = eindFinal.Normal;
        private eindPres myPresenca_Comprador = eindPres.Nao_se_aplica;
        private string myNumero_Recibo_Lote = String.Empty;
        private string myNumero_Protocolo_Autorizacao = String.Empty;
        private int myNumero_RPS = 0;
        private string myNumero_Serie_Equipamento_SAT = String.Empty;

        public int Numero_Lote_NFSe_Interno
        {
            get { return myNumero_Lote_NFSe_Interno; }
            set { myNumero_Lote_NFSe_Interno = value; }
        }

        public int Numero_RPS
        {
            get { return myNumero_RPS; }
            set { myNumero_RPS = value; }
        }


        public string Numero_Protocolo_Autorizacao
        {
            get { return myNumero_Protocolo_Autorizacao; }
            set { myNumero_Protocolo_Autorizacao = value; }
        }

        public string Numero_Recibo_Lote
        {
            get { return myNumero_Recibo_Lote; }
            set { myNumero_Recibo_Lote = value; }
        }



        public eindPres Presenca_Comprador
        {
            get { return myPresenca_Comprador; }
            set { myPresenca_Comprador = value; }
        }

        public eindFinal Indicador_Consumidor
        {
            get { return myIndicador_Consumidor; }
            set { myIndicador_Consumidor = value; }
        }

        public string Contingencia_Justificativa
        {
            get { return myContingencia_Justificativa; }
            set { myContingencia_Justificativa = value; }

        }

        public DateTime Contingencia_Data_Entrada
        {
            get { return myContingencia_Data_Entrada; }
            set { myContingencia_Data_Entrada = value; }
        }

        public eFinalidade Finalidade
        {
            get { return myFinalidade; }
            set { myFinalidade = value; }
        }

        public eTipo_Ambiente Tipo_Ambiente
        {
            get { return myTipo_Ambiente; }
            set { myTipo_Ambiente = value; }
        }

        public eTipo_Emissao Tipo_Emissao
        {
            get { return myTipo_Emissao; }
            set { myTipo_Emissao = value; }
        }

        public NFe.clsChave_Acesso Chave_Acesso
        {
            get { return myChave_Acesso; }
            set { myChave_Acesso = value; }
        }

        /// <summary>
        /// These two plain strings start empty and are independent of Finalidade; nothing here ties
        /// them to Nota_Credito or Nota_Debito.
        /// </summary>
        public string tpNFCredito { get; set; } = string.Empty;

        public string tpNFDebito { get; set; } = string.Empty;
    }
}
