/*
 * Holds the data of one electronic invoice as a plain object with no behaviour: each member is a
 * get/set pair over a field or auto-property, and no value is validated, so any value, including a
 * null string, is accepted. Unset state shows only through starting values. Most enums fall back
 * to their zero member and strings start empty. Counters start at zero, the contingency date
 * starts at DateTime.MinValue, and the intermediary indicator starts at an explicit -1 member.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Eletronica
    {
        /// <summary>
        /// Not initialized, so Chave_Acesso returns null until a key object is assigned.
        /// </summary>
        private Objetos.NFe.clsChave_Acesso myChave_Acesso;
        private eTipo_Emissao myTipo_Emissao;
        private eTipo_Ambiente myTipo_Ambiente;
        private eFinalidade myFinalidade;

        //Inclusão de campos para a nota NTE 2019-01
        //Início Melhorias NF 515391


        private eindFinal myIndicador_Consumidor  ;

        /// <summary>
        /// Explicit values 0 and 1 fix what each member converts to as an integer; the backing
        /// field defaults to Normal, the zero member.
        /// </summary>
        public enum eindFinal
        {
            Normal = 0,
            Consumidor_Final = 1
        }

        private eindPres myPresenca_Comprador ;

        /// <summary>
        /// The numbering has a gap: 6 to 8 are unused and the last member is 9, so casting an int
        /// such as 6 gives a value that matches no named member.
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

        /// <summary>
        /// Starts at DateTime.MinValue, the same value as default(DateTime), until a contingency
        /// entry time is assigned.
        /// </summary>
        private DateTime myContingencia_Data_Entrada = DateTime.MinValue;

        
        public Objetos.NFe.clsChave_Acesso Chave_Acesso
        {
            get { return myChave_Acesso; }
            set { myChave_Acesso = value; }
        }

        /// <summary>
        /// Members are numbered implicitly from 0, so Desconhecido is 0 and is what a new object
        /// reports until set; inserting a member would shift the numbers of every member after it.
        /// </summary>
        public enum eTipo_Emissao
        {
            Desconhecido,
            Normal,
            Contingencia_FS,
            Contingencia_SCAN,
            Contingencia_DPEC,
            Contingencia_FS_DA,
            Contingencia_SVC_AN,
            Contingencia_SVC_RS
        }

        public eTipo_Emissao Tipo_Emissao
        {
            get { return myTipo_Emissao; }
            set { myTipo_Emissao = value; }
        }

        /// <summary>
        /// Also numbered implicitly from 0, with Desconhecido as the default.
        /// </summary>
        public enum eTipo_Ambiente
        {
            Desconhecido,
            Producao,
            Homologacao
        }

        public eTipo_Ambiente Tipo_Ambiente
        {
            get { return myTipo_Ambiente; }
            set { myTipo_Ambiente = value; }
        }

        /// <summary>
        /// Under implicit numbering Nota_Credito is 5 and Nota_Debito is 6; Desconhecido is the
        /// default.
        /// </summary>
        public enum eFinalidade
        {
            Desconhecido,
            Normal,
            Complementar,
            Ajuste,
            Devolucao,
            Nota_Credito,
            Nota_Debito
        }

        public eFinalidade Finalidade
        {
            get { return myFinalidade; }
            set { myFinalidade = value; }
        }
        
        public string Contingencia_Justificativa
        {
            get { return myContingencia_Justificativa; }
            set { myContingencia_Justificativa = value; }
        }
        /// <summary>
        /// Strings in this class start as string.Empty, so reads return "" rather than null unless
        /// null is assigned.
        /// </summary>
        private string myContingencia_Justificativa = string.Empty;

        public DateTime Contingencia_Data_Entrada
        {
            get { return myContingencia_Data_Entrada; }
            set { myContingencia_Data_Entrada = value; }
        }

        private string myNumero_Recibo_Lote = string.Empty;
        
        public string Numero_Recibo_Lote
        {
            get { return myNumero_Recibo_Lote; }
            set { myNumero_Recibo_Lote = value; }
        }

        private string myNumero_Protocolo_Autorizacao = string.Empty;

        public string Numero_Protocolo_Autorizacao
        {
            get { return myNumero_Protocolo_Autorizacao; }
            set { myNumero_Protocolo_Autorizacao = value; }
        }

        private string myNumero_Serie_Equipamento_SAT = string.Empty;

        public string Numero_Serie_Equipamento_SAT
        {
            get { return myNumero_Serie_Equipamento_SAT; }
            set { myNumero_Serie_Equipamento_SAT = value; }
        }

        /// <summary>
        /// Zero is the starting value for both the RPS number and the internal batch number.
        /// </summary>
        private int myNumero_RPS = 0;

        public  int Numero_RPS
        {
            get { return myNumero_RPS; }
            set { myNumero_RPS = value; }
        }

        private int myNumero_Lote_NFSe_Interno = 0;

        /// <summary>
        /// Número interno do Atmos pra evitar burlar penalidades da prefeitura.
        /// </summary>
        public int Numero_Lote_NFSe_Interno
        {
            get { return myNumero_Lote_NFSe_Interno; }
            set { myNumero_Lote_NFSe_Interno = value; }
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
        //Inclusão de campos Intermediador
        public string Intermediador_CNPJ { get; set; } = string.Empty;

        public string Intermediador_idCadIntTran { get; set; } = string.Empty;

        /// <summary>
        /// Set explicitly to Nao_Informado (-1), because the zero value of this enum is
        /// Sem_Intermediador and would otherwise be the default.
        /// </summary>
        public eindIntermed Intermediador_Indicador { get; set; } = eindIntermed.Nao_Informado;

        /// <summary>
        /// Free text, not checked against Finalidade or any enum here.
        /// </summary>
        public string tpNFCredito { get; set; } = string.Empty;

        public string tpNFDebito { get; set; } = string.Empty;

        //Fim Melhorias NF 515391
        public enum eindIntermed
        {
            Sem_Intermediador = 0,
            Com_Intermediador = 1,
            Nao_Informado = -1
        }


    }
}
