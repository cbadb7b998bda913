/*
 * Holds the issuance settings and tracking numbers of an electronic invoice as plain get/set
 * properties, with no validation, derivation or database access. The nested enums give each
 * setting an explicit integer value, and each field starts at a fixed default until assigned.
 */
using System;


namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Eletronica
    {
        /// <summary>
        /// Explicit values keep casts to and from int stable. Desconhecido (0) is the starting
        /// value of myTipo_Emissao.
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
            Contingencia_SVC_RS = 7,
        }
        /// <summary>
        /// Desconhecido (0) is the starting value of myTipo_Ambiente, so a new instance has neither
        /// Producao nor Homologacao until one is set.
        /// </summary>
        public enum eTipo_Ambiente
        {
            Desconhecido = 0,
            Producao = 1,
            Homologacao = 2
        }
        public enum eFinalidade
        {
            Desconhecido = 0,
            Normal = 1,
            Complementar = 2,
            Ajuste = 3,
            Devolucao = 4,
        }
        /// <summary>
        /// Normal is 0, which is both the enum default and the starting value of
        /// myIndicador_Consumidor.
        /// </summary>
        public enum eindFinal
        {
            Normal = 0,
            Consumidor_Final = 1,
        }
        /// <summary>
        /// Values jump from 4 to 9. Casting 5 through 8 to eindPres gives unnamed values, which C#
        /// allows without error.
        /// </summary>
        public enum eindPres
        {
            Nao_se_aplica = 0,
            Operacao_presencial = 1,
            Operacao_nao_presencial_pela_Internet = 2,
            Operacao_nao_presencial_Teleatendimento = 3,
            NFC_e_em_operacao_com_entrega_a_domicilio = 4,
            Operacao_nao_presencial_outros = 9,
        }

        /// <summary>
        /// Stays null until assigned; this class never creates the access key.
        /// </summary>
        private NFe.clsChave_Acesso myChave_Acesso = null;
        private eTipo_Emissao myTipo_Emissao = eTipo_Emissao.Desconhecido;
        private eTipo_Ambiente myTipo_Ambiente = eTipo_Ambiente.Desconhecido;
        private eFinalidade myFinalidade = eFinalidade.Desconhecido;
        /// <summary>
        /// Starts at DateTime.MinValue and keeps that value until set. Nothing here checks it
        /// against Tipo_Emissao or the justification.
        /// </summary>
        private DateTime myContingencia_Data_Entrada = DateTime.MinValue;
        private string myContingencia_Justificativa = string.Empty;
        private eindFinal myIndicador_Consumidor = eindFinal.Normal;
        private eindPres myPresenca_Comprador = eindPres.Nao_se_aplica;
        /// <summary>
        /// Numeric counters start at 0 and string numbers at empty. None of them is generated or
        /// incremented by this class.
        /// </summary>
        private int myNumero_Lote_NFSe_Interno = 0;
        private string myNumero_Recibo_Lote = string.Empty;
        private string myNumero_Protocolo_Autorizacao = string.Empty;
        private int myNumero_RPS = 0;
        private string myNumero_Serie_Equipamento_SAT = string.Empty;


        public string Numero_Serie_Equipamento_SAT
        {
            set { myNumero_Serie_Equipamento_SAT = value; }
            get { return myNumero_Serie_Equipamento_SAT; }
        }
        public int Numero_Lote_NFSe_Interno
        {
            set { myNumero_Lote_NFSe_Interno = value; }
            get { return myNumero_Lote_NFSe_Interno; }
        }
        public int Numero_RPS
        {
            set { myNumero_RPS = value; }
            get { return myNumero_RPS; }
        }
        public string Numero_Protocolo_Autorizacao
        {
            set { myNumero_Protocolo_Autorizacao = value; }
            get { return myNumero_Protocolo_Autorizacao; }
        }
        public string Numero_Recibo_Lote
        {
            set { myNumero_Recibo_Lote = value; }
            get { return myNumero_Recibo_Lote; }
        }
        public eindPres Presenca_Comprador
        {
            set { myPresenca_Comprador = value; }
            get { return myPresenca_Comprador; }
        }
        public eindFinal Indicador_Consumidor
        {
            set { myIndicador_Consumidor = value; }
            get { return myIndicador_Consumidor; }
        }
        public string Contingencia_Justificativa
        {
            set { myContingencia_Justificativa = value; }
            get { return myContingencia_Justificativa; }
        }
        public DateTime Contingencia_Data_Entrada
        {
            set { myContingencia_Data_Entrada = value; }
            get { return myContingencia_Data_Entrada; }
        }
        public eFinalidade Finalidade
        {
            set { myFinalidade = value; }
            get { return myFinalidade; }
        }
        public eTipo_Ambiente Tipo_Ambiente
        {
            set { myTipo_Ambiente = value; }
            get { return myTipo_Ambiente; }
        }
        public eTipo_Emissao Tipo_Emissao
        {
            set { myTipo_Emissao = value; }
            get { return myTipo_Emissao; }
        }
        public NFe.clsChave_Acesso Chave_Acesso
        {
            set { myChave_Acesso = value; }
            get { return myChave_Acesso; }
        }
    }
}
