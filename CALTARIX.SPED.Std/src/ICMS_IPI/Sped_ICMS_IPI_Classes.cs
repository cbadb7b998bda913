using System;
using System.Collections.Generic;

using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    #region Registro_K265
    /// <summary>
    /// 4.2.1- Registro K265: Itens Reprocessados ou Reparados – Saídas
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// <para>Obrigatoriedade: Opcional.</para>
    /// </summary>
    public class Registro_K265
    {
        /// <summary>
        /// Fields default to empty strings and zero so ToString always emits every field, never a
        /// null, even when a setter was not called.
        /// </summary>
        private string myREG = "";
        private string myCOD_ITEM = "";
        private double myQTD_CONS = 0;
        private double myQTD_RET = 0;

        /// <summary>
        /// The register code is fixed at construction; it is the first field of every line this
        /// class writes.
        /// </summary>
        public Registro_K265()
        {
            this.myREG = "K265";
        }

        /// <summary>
        /// C13- Código do item reprocessado ou retrabalhado.
        /// <para>Preenchimento: Campo obrigatório.</para>
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// Valor de "0","2","3" = Saídas p/ outro industrial.
        /// Valor de "1","4","5" = Retorno de retrabalho.
        /// <para>N- Quantidade produzida ou retrabalhada no período.</para>
        /// <para>Preenchimento: Campo obrigatório de acordo com o item "COD_ITEM".</para>
        /// <para>Validação: Valor maior que zero.</para>
        /// </summary>
        public double QTD_SAIDA
        {
            // QTD_SAIDA writes into myQTD_CONS, so the value set here is what ToString prints as
            // the first quantity field, after COD_ITEM.
            set { this.myQTD_CONS = value; }
        }

        /// <summary>
        /// O- Quantidade Consumida no processo de beneficiamento (R).
        /// <para>Preenchimento: Campo obrigatório de acordo com o item "COD_ITEM".</para>
        /// </summary>
        public double QTD_RET
        {
            set { this.myQTD_RET = value; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            // Layout: the line opens and closes with a pipe and every field is followed by one,
            // e.g. "|K265|ABC|1,500|0,000|" for quantities 1.5 and 0.
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            // Quantities are printed with three decimals in pt-BR style, so the decimal separator
            // is a comma.
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_CONS, 3, false, "pt-BR") + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_RET, 3, false, "pt-BR") + "|";
            return myLinha;
        }
    }
    #endregion

    #region Registro_K270
    /// <summary>
    /// 4.2.2- Registro K270: Correção de Apontamento
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// <para>Obrigatoriedade: Opcional.</para>
    /// </summary>
    public class Registro_K270
    {
        /// <summary>
        /// Dates are kept already formatted as DDMMAAAA text; an unset date stays an empty field
        /// between pipes.
        /// </summary>
        private string myREG = "";
        private string myDT_INI_AP = "";
        private string myDT_FIN_AP = "";
        private string myCOD_OP_OS = "";
        private string myCOD_ITEM = "";
        private double myQTD_COR_POS = 0;
        private double myQTD_COR_NEG = 0;
        /// <summary>
        /// An unset ORIGEM is the enum's default value and is still printed as a number.
        /// </summary>
        private Util.eORIGEM myORIGEM;

        /// <summary>
        /// Child K275 lines are held here but are not written by ToString; the caller must emit
        /// them after this line.
        /// </summary>
        private List<Registro_K275> myRegistros_K275;
        
        public Registro_K270()
        {
            this.myREG = "K270";

            this.myRegistros_K275 = new List<Registro_K275>();
        }

        /// <summary>
        /// 02- Data inicial do apontamento corrigido no formato DDMMAAAA.
        /// </summary>
        public DateTime DT_SAIDA
        {
            // DT_SAIDA feeds myDT_INI_AP, the first date field (initial date of the corrected
            // record).
            set { this.myDT_INI_AP = value.ToString("ddMMyyyy"); }
        }

        /// <summary>
        /// 03- Data final do apontamento corrigido no formato DDMMAAAA.
        /// </summary>
        public DateTime DT_FIN_AP
        {
            set { this.myDT_FIN_AP = value.ToString("ddMMyyyy"); }
        }

        /// <summary>
        /// 06- Corresponde ao número da OP OS ao qual o item foi apontado.
        /// </summary>
        public string COD_OP_OS
        {
            set { this.myCOD_OP_OS = value; }
        }

        /// <summary>
        /// 07- Código do item (campo 02 do Registro 0200) corrigido ou ajustado.
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// 09- Indica a quantidade de correção a maior do item.
        /// </summary>
        public double QTD_COR_POS
        {
            set { this.myQTD_COR_POS = value; }
        }
        /// <summary>
        /// 10- Indica a quantidade de correção a menor do item.
        /// </summary>
        public double QTD_COR_NEG
        {
            set { this.myQTD_COR_NEG = value; }
        }
        
        /// <summary>
        /// 11- Identificador do docto. fiscal e serie que originou o apontamento da OP:
        /// <para>0 – Produção (PA);</para>
        /// <para>1 – Entrada (retrabalho ou beneficiamento);</para>
        /// <para>2 – Saídas (consumo da OS);</para>
        /// <para>3 – Código de ajuste relacionado aos itens consumidos em K280.</para>
        /// </summary>
        public Util.eORIGEM ORIGEM
        {
            set { this.myORIGEM = value; }
        }

        /// <summary>
        /// Read-only reference to the live list; callers add K275 children directly to it.
        /// </summary>
        public List<Registro_K275> Registros_K275
        {
            get { return this.myRegistros_K275; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            // Field order here follows the register layout; changing it shifts every later column.
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myDT_INI_AP + "|";
            myLinha = myLinha + this.myDT_FIN_AP + "|";
            myLinha = myLinha + this.myCOD_OP_OS + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_COR_POS, 3, false, "pt-BR") + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_COR_NEG, 3, false, "pt-BR") + "|";
            // The enum is written as its integer value without padding, e.g. 2 becomes "2".
            myLinha = myLinha + Convert.ToInt16(this.myORIGEM).ToString("0") + "|";

            return myLinha;
        }
    }

    /// <summary>
    /// 4.2.3– Registro K275: Remessa/Retorno/Rec./Consumo/Prod, na Correção de Apontamento
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// <para>Obrigatoriedade: Opcional.</para>
    /// </summary>
    public class Registro_K275
    {
        private string myREG = "";
        private string myCOD_ITEM = "";
        private string myCOD_INS_SUBST = "";
        private double myQTD_COR_POS = 0;
        private double myQTD_COR_NEG = 0;

        /// <summary>
        /// K275 lines belong under a K270 and are built separately by the caller.
        /// </summary>
        public Registro_K275()
        {
            this.myREG = "K275";
        }

        /// <summary>
        /// 7- Código do item (campo 02 do Registro 0200) corrigido ou ajustado.
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// 9- Código de item que indica a quantidade de correção a maior do item.
        /// </summary>
        public double QTD_COR_POS
        {
            set { this.myQTD_COR_POS = value; }
        }

        /// <summary>
        /// 10- Código de item que indica a quantidade de correção a menor do item.
        /// </summary>
        public double QTD_COR_NEG
        {
            set { this.myQTD_COR_NEG = value; }
        }

        /// <summary>
        /// 11- Campo alfanumérico, preenchimento obrigatório caso o item declarado seja um item
        /// de composição/insumo do item principal de acordo com a nota fiscal, porém
        /// fisicamente foram utilizados outros itens.
        /// </summary>
        public string COD_INS_SUBST
        {
            set { this.myCOD_INS_SUBST = value; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_COR_POS, 3, false, "pt-BR") + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_COR_NEG, 3, false, "pt-BR") + "|";
            // COD_INS_SUBST is written last, after both quantities; an unset value yields an empty
            // trailing field.
            myLinha = myLinha + this.myCOD_INS_SUBST + "|";
            return myLinha;
        }
    }
    #endregion

    #region Registro_K280
    /// <summary>
    /// 4.3.1– Registro K280: Correção da Produção – Retorno
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// <para>Obrigatoriedade: Opcional.</para>
    /// </summary>
    public class Registro_K280
    {
        private string myREG = "";
        /// <summary>
        /// DT_EST holds the stock date already formatted as DDMMAAAA.
        /// </summary>
        private string myDT_EST = "";
        private string myCOD_ITEM = "";
        private double myQTD_COR_POS = 0;
        private double myQTD_COR_NEG = 0;
        private Util.eIND_EST myIND_EST;
        /// <summary>
        /// COD_PART defaults to empty, which prints an empty field when the stock indicator needs
        /// no participant.
        /// </summary>
        private string myCOD_PART = "";

        public Registro_K280()
        {
            this.myREG = "K280";
        }

        /// <summary>
        /// 02– Indica a data de atualização do estoque em formato DDMMAAAA (validação: deve ser uma data válida fornecida na ordem direta – DDMMAAAA).
        /// </summary>
        public DateTime DT_EST
        {
            set { this.myDT_EST = value.ToString("ddMMyyyy"); }
        }

        /// <summary>
        /// 07– Código do item (campo 02 do Registro 0200) retornado ou corrigido.
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// 09– Indica a quantidade de correção a maior do item.
        /// </summary>
        public double QTD_COR_POS
        {
            set { this.myQTD_COR_POS = value; }
        }

        /// <summary>
        /// 10– Indica a quantidade de correção a menor do item.
        /// </summary>
        public double QTD_COR_NEG
        {
            set { this.myQTD_COR_NEG = value; }
        }
        
        /// <summary>
        /// 11– Indica o estoque do item:
        /// <para>0- proprietário;</para>
        /// <para>1- em posse de terceiros; 2- do proprietário em posse de terceiros.</para>
        /// </summary>
        public Util.eIND_EST IND_EST
        {
            set { this.myIND_EST = value; }
        }

        /// <summary>
        /// 12– Preenchimento obrigatório quando o campo 12 (Indicador de Estoque) for 1 ou 2.
        /// <para>Preenche-se com o (campo 02 do Registro 0150) COD_PART (código do participante), que seja proprietário do item.</para>
        /// </summary>
        public string COD_PART
        {
            set { this.myCOD_PART = value; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myDT_EST + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_COR_POS, 3, false, "pt-BR") + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD_COR_NEG, 3, false, "pt-BR") + "|";
            // The stock indicator is printed as its integer value, one digit.
            myLinha = myLinha + Convert.ToInt16(this.myIND_EST).ToString("0") + "|";
            myLinha = myLinha + this.myCOD_PART + "|";

            return myLinha;
        }

    }
    #endregion

    #region Registro_K290
    /// <summary>
    /// 4.4.1– Registro K290: Ordem de Produção/Ordem de Serviço
    /// <para>Ocorrências por período: 99999.</para>
    /// <para>Obrigatoriedade: Opcional.</para>
    /// <para>Nível hierárquico – 3</para>
    /// </summary>
    public class Registro_K290
    {
        private string myREG = "";
        /// <summary>
        /// Unset dates stay empty strings and print as empty fields.
        /// </summary>
        private string myDT_INI_OP = "";
        private string myDT_FIN_OP = "";
        private string myCOD_DOC_OP = "";

        /// <summary>
        /// K291 and K292 children are not written by this ToString; the caller emits them.
        /// </summary>
        private List<Registro_K291> myRegistros_K291;
        private List<Registro_K292> myRegistros_K292;

        public Registro_K290()
        {
            this.myREG = "K290";

            this.myRegistros_K291 = new List<Registro_K291>();
            this.myRegistros_K292 = new List<Registro_K292>();
        }

        /// <summary>
        /// 02- Indica a data de início da Ordem de Produção / Ordem de Serviço no formato DDMMAAAA (validação: deve ser uma data válida fornecida na ordem direta – DDMMAAAA).
        /// <para>Se acaso o ano da data for 9999, indica que o item ainda está em produção e falta o encerramento da OP correspondente ao item.</para>
        /// </summary>
        public DateTime DT_INI_OP
        {
            set { this.myDT_INI_OP = value.ToString("ddMMyyyy"); }
        }

        /// <summary>
        /// 03- Indica a data da fim da Ordem de Produção / Ordem de Serviço no formato DDMMAAAA (validação: deve ser uma data válida fornecida na ordem direta – DDMMAAAA).
        /// </summary>
        public DateTime DT_FIN_OP
        {
            set
            {
                // DateTime.MinValue means "no end date yet" and leaves the field empty instead of
                // printing 01010001.
                if (value != DateTime.MinValue)
                    this.myDT_FIN_OP = value.ToString("ddMMyyyy");
                else
                    this.myDT_FIN_OP = String.Empty;
            }
        }

        /// <summary>
        /// 04– Corresponde ao número da ordem de produção ou ordem de serviço, conforme o caso.
        /// </summary>
        public string COD_DOC_OP
        {
            set { this.myCOD_DOC_OP = value; }
        }

        public List<Registro_K291> Registros_K291
        {
            get { return this.myRegistros_K291; }
        }

        public List<Registro_K292> Registros_K292
        {
            get { return this.myRegistros_K292; }
        }
        
        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            // Only the header fields are written; the order is start date, end date, order number.
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myDT_INI_OP + "|";
            myLinha = myLinha + this.myDT_FIN_OP + "|";
            myLinha = myLinha + this.myCOD_DOC_OP + "|";
            return myLinha;
        }
    }

    /// <summary>
    /// 4.4.3– Registro K291: Ordem de Produção/Ordem de Serviço – Produção Esperada
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// </summary>
    public class Registro_K291
    {
        private string myREG = "";
        private string myCOD_ITEM = "";
        private double myQTD = 0;

        public Registro_K291()
        {
            this.myREG = "K291";
        }

        /// <summary>
        /// 04 Código do item produzido esperado na produção
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// 05 Quantidade de produção esperada
        /// </summary>
        public double QTD
        {
            set { this.myQTD = value; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|";
            return myLinha;
        }
    }

    /// <summary>
    /// 4.4.4– Registro K292: Ordem de Produção/Ordem de Serviço – Insumos
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// </summary>
    public class Registro_K292
    {
        private string myREG = "";
        private string myCOD_ITEM = "";
        private double myQTD = 0;

        public Registro_K292()
        {
            this.myREG = "K292";
        }

        /// <summary>
        /// 04 Código do item insumo utilizado na produção.
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// 05 Quantidade de insumo utilizada.
        /// </summary>
        public double QTD
        {
            set { this.myQTD = value; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|";
            return myLinha;
        }
    }
    #endregion

    #region Registro_K300
    /// <summary>
    /// 4.5.1– Registro K300: Produção Conjunta
    /// <para>Ocorrências por período: 99999.</para>
    /// </summary>
    public class Registro_K300
    {
        private string myREG = "";
        private string myDT_PROD = "";

        /// <summary>
        /// Child K301 lines are held here and emitted by the caller, not by ToString.
        /// </summary>
        private List<Registro_K301> myRegistros_K301;

        public Registro_K300()
        {
            this.myREG = "K300";

            this.myRegistros_K301 = new List<Registro_K301>();
        }

        /// <summary>
        /// 02 Indica a data que ocorreu a produção conjunta.
        /// </summary>
        public DateTime DT_PROD
        {
            // The production date is stored as DDMMAAAA text; unset it prints empty.
            set { this.myDT_PROD = value.ToString("ddMMyyyy"); }
        }

        public List<Registro_K301> Registros_K301
        {
            get { return this.myRegistros_K301; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myDT_PROD + "|";
            return myLinha;
        }
    }

    /// <summary>
    /// 4.5.3– Registro K301: Produção Conjunta – Produção
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// </summary>
    public class Registro_K301
    {
        private string myREG = "";
        private string myCOD_ITEM = "";
        private double myQTD = 0;

        public Registro_K301()
        {
            this.myREG = "K301";
        }

        /// <summary>
        /// 05 Código do item produzido na produção conjunta.
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// 05 Quantidade produzida do item definido no Campo 08 (COD_ITEM), durante a produção conjunta.
        /// </summary>
        public double QTD
        {
            set { this.myQTD = value; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|";
            return myLinha;
        }
    }

    /// <summary>
    /// 4.5.4- Registro K302: Produção Conjunta – Insumos Consumidos
    /// <para>Ocorrências por período: Ilimitadas.</para>
    /// </summary>
    public class Registro_K302
    {
        private string myREG = "";
        private string myCOD_ITEM = "";
        private double myQTD = 0;

        public Registro_K302()
        {
            this.myREG = "K302";
        }

        /// <summary>
        /// 05 Código do item insumo consumido na produção conjunta.
        /// </summary>
        public string COD_ITEM
        {
            set { this.myCOD_ITEM = value; }
        }

        /// <summary>
        /// 05 Quantidade consumida do insumo do item definido no Campo 08 (COD_ITEM), durante a produção conjunta.
        /// </summary>
        public double QTD
        {
            set { this.myQTD = value; }
        }

        /// <summary>
        /// Monta a linha do SPED a acordo com o Layout oficial.
        /// </summary>
        /// <returns>Linha com registro do SPED.</returns>
        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + this.myREG + "|";
            myLinha = myLinha + this.myCOD_ITEM + "|";
            myLinha = myLinha + Numeros.Formatar_Numero(this.myQTD, 3, false, "pt-BR") + "|";
            return myLinha;
        }
    }
    #endregion
    
    #region Registro_K990
    /// <summary>
    /// Closing register of block K; QTD_LIN_K must be filled by the caller with the block's line
    /// count.
    /// </summary>
    internal class Registro_K990
    {
        private string mvarREG;
        private int mvarQTD_LIN_K;

        public Registro_K990()
        {
            mvarREG = "K990";
        }

        public int QTD_LIN_K
        {
            get { return mvarQTD_LIN_K; }
            set { mvarQTD_LIN_K = value; }
        }

        public override string ToString()
        {
            string myLinha = "|";
            myLinha = myLinha + mvarREG + "|";
            // The count is printed as a plain integer with no padding, e.g. "|K990|42|".
            myLinha = myLinha + mvarQTD_LIN_K.ToString() + "|";
            return myLinha;
        }
    }
    #endregion

}
