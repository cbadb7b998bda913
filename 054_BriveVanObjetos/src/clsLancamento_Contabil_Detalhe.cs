using EVRANO;
using CALTARIX;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{

    /// <summary>
    /// Detalhes contábeis para o lançamento contábil
    /// </summary>
    public class clsLancamento_Contabil_Detalhe : ClasseBase
    {

        #region Enums
        public enum eDebito_Credito
        {

            Indefinido = -1,

            Debito = 0,

            Credito = 1

        }
        #endregion

        #region CampoID

        public string ID { get; set; } = String.Empty;

        #endregion

        #region CampoLancamento_Contabil
        /// <summary>
        /// Key of the parent accounting entry. It is sent only when inserting, so changing
        /// Lancamento_Contabil after the first save does not move a saved line.
        /// </summary>
        private string myLacod_lacon_id = string.Empty;
        private clsLancamento_Contabil myLancamento_Contabil = null;

        /// <summary>
        /// Classe de Lançamento contábil principal deste registro.
        /// </summary>
        public clsLancamento_Contabil Lancamento_Contabil

        {
            get
            {
                // Loads only when nothing is cached and a key exists. It reuses an open
                // connection, or else opens and closes one of its own.
                if (myLancamento_Contabil == null && !myLacod_lacon_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLancamento_Contabil = new clsLancamento_Contabil(mySessao, myConexao);
                        myLancamento_Contabil.ID = myLacod_lacon_id;
                        myLancamento_Contabil.Carregar();
                    }

                    else
                    {
                        myLancamento_Contabil = new clsLancamento_Contabil(mySessao, myConexao.String_Conexao);
                        myLancamento_Contabil.ID = myLacod_lacon_id;
                        myLancamento_Contabil.Carregar();
                        myLancamento_Contabil.Conexao.Fechar();
                    }

                }

                return myLancamento_Contabil;

            }
            set
            {
                myLancamento_Contabil = value;

                // Assigning null clears the key. On insert the parent key is then sent as an empty
                // value.
                if (value != null)

                    myLacod_lacon_id = myLancamento_Contabil.ID;

                else

                    myLacod_lacon_id = string.Empty;

            }

        }

        #endregion

        #region CampoDebito_Credit

        /// <summary>
        /// Dita se o lançamento será debitado ou creditado em conta contabil. Inicializa como indefinido e retorna ao adicionar o lançamento informando 0 para débito e 1 para crédito.
        /// </summary>
        public clsLancamento_Contabil.eDebito_Credito Debito_Credito { get; set; } = clsLancamento_Contabil.eDebito_Credito.Indefinido;

        #endregion
        #region CampoConta_Contabil

        /// <summary>
        /// Key of the accounting account. Salvar reads it through Conta_Contabil, not from this
        /// field.
        /// </summary>
        private string myLacod_plcta_id = string.Empty;
        private clsConta_Contabil myConta_Contabil = null;

        /// <summary>
        /// Conta contábil deste lançamento.
        /// </summary>

        public clsConta_Contabil Conta_Contabil

        {
            get
            {
                // This getter has the same lazy-load rule as Lancamento_Contabil.
                if (myConta_Contabil == null && !myLacod_plcta_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao);
                        myConta_Contabil.ID = myLacod_plcta_id;
                        myConta_Contabil.Carregar();
                    }

                    else
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao.String_Conexao);
                        myConta_Contabil.ID = myLacod_plcta_id;
                        myConta_Contabil.Carregar();
                        myConta_Contabil.Conexao.Fechar();
                    }

                }

                return myConta_Contabil;

            }
            set
            {
                myConta_Contabil = value;

                if (value != null)

                    myLacod_plcta_id = myConta_Contabil.ID;

                else

                    myLacod_plcta_id = string.Empty;

            }

        }

        #endregion
        #region CampoValor_Lancamento
        /// <summary>
        /// Valor do lançamento contábil.
        /// </summary>
        public double Valor { get; set; } = 0;

        #endregion
        #region CampoCFOP
        /// <summary>
        /// Campo para informar quando se aplicar o CFOP da nota relacionada ao lançamento. Este campo é importante para a leitura e geração correta dos informes de DCTF e SPED Contribuições.
        /// </summary>

        public String CFOP { get; set; } = String.Empty;

        #endregion

        #region CampoHistorico_Texto
        /// <summary>
        /// Para inserir o histórico dinamico (manual) deste lançamento contabil
        /// </summary>
        public String Historico_Texto { get; set; } = String.Empty;

        #endregion

        #region CampoComplemento
        /// <summary>
        /// Para inserir o complemento manual do lançamento contábil.
        /// </summary>
        public String Complemento { get; set; } = String.Empty;

        #endregion

        #region CampoLacod_fiit_id

        /// <summary>
        /// int.MinValue marks "no linked third-party invoice item". The getter loads only for
        /// positive keys, while Salvar sends NULL only for int.MinValue itself.
        /// </summary>
        private int myLacod_fiit_id = int.MinValue;

        #endregion
        #region Obj_NotaFiscal_Terceiros_Item
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = null;
        /// <summary>
        /// Nota fiscal de origem de terceiros se o lançamento contábil for originado por uma nota fiscal de terceiros que é uma entrada de CFOP/Estoque.
        /// </summary>

        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item

        {
            get
            {
                // A key of zero or below never triggers a load. Any value other than int.MinValue
                // is still sent by Salvar.
                if (myNota_Fiscal_Terceiros_Item == null && myLacod_fiit_id > 0)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.ID = myLacod_fiit_id;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }

                    else
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.ID = myLacod_fiit_id;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }

                }

                return myNota_Fiscal_Terceiros_Item;

            }
            set
            {
                myNota_Fiscal_Terceiros_Item = value;

                // Assigning null restores the int.MinValue marker, so the link is saved as NULL.
                if (value != null)

                    myLacod_fiit_id = myNota_Fiscal_Terceiros_Item.ID;

                else

                    myLacod_fiit_id = int.MinValue;

            }

        }

        #endregion

        #region CampoLavod_fiot_id

        /// <summary>
        /// This follows the same int.MinValue rule as myLacod_fiit_id, but for the company's own
        /// invoice item.
        /// </summary>
        private int myLacod_fiot_id = int.MinValue;

        #endregion
        #region Obj_NotaFiscal_Propria_Item
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item

        {
            get
            {
                if (myNota_Fiscal_Propria_Item == null && myLacod_fiot_id > 0)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.ID = myLacod_fiot_id;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }

                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.ID = myLacod_fiot_id;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }

                }

                return myNota_Fiscal_Propria_Item;

            }
            set
            {
                myNota_Fiscal_Propria_Item = value;

                // Assigning null restores int.MinValue, so the link is saved as NULL.
                if (value != null)

                    myLacod_fiot_id = myNota_Fiscal_Propria_Item.ID;

                else

                    myLacod_fiot_id = int.MinValue;

            }

        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe clsLancamento_Contabil_Detalhe
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        public clsLancamento_Contabil_Detalhe(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe clsLancamento_Contabil_Detalhe
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsLancamento_Contabil_Detalhe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe clsLancamento_Contabil_Detalhe
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        /// <param name="objConexao">Instância da conexão ConexaoSqlClient</param>
        public clsLancamento_Contabil_Detalhe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Salvar
        /// <summary>
        /// Salvar o registro do lançamento contábil detalhado no banco de dados.<br></br>
        /// Verifica se o ID já foi informado para emendar insert ou update pelo objeto.<br></br>
        /// Se o ID estiver em braco, faz insert e atribui o retorno do ID ao objeto.<br></br>
        /// Se o ID estiver preenchido, atualiza o registro indicado.
        /// </summary>
        public void Salvar()
        {

            Stored_Procedure sp_salvar;

            // A blank ID inserts a new line. Otherwise the line with that key is updated.
            if (string.IsNullOrWhiteSpace(ID))
            {

                sp_salvar = new Stored_Procedure("sp_clsLancamento_Contabil_Detalhe_Salvar_Inserir");
                sp_salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The parent entry is set only on insert. The update procedure receives no parent
                // key.
                sp_salvar.Adicionar_Parametro("@lacod_lacon_id", SqlDbType.Int, myLacod_lacon_id, false);

            }

            else
            {

                sp_salvar = new Stored_Procedure("sp_clsLancamento_Contabil_Detalhe_Salvar_Atualizar");
                sp_salvar.Adicionar_Parametro("@lacod_id", SqlDbType.Int, ID, false);
            }

            // Sends the integer value of the enum. An untouched property sends Indefinido's value.
            sp_salvar.Adicionar_Parametro("@lacod_deb_cred", SqlDbType.Int, Convert.ToInt32(Debito_Credito), false);
            // The account's ID is read through the getter, outside the try block. An account must
            // be set before saving, and a lazy load here can run a query before the save.
            sp_salvar.Adicionar_Parametro("@lacod_plcta_id", SqlDbType.Int, Conta_Contabil.ID, false);
            // Valor is a double sent as Money, so it is converted on the way.
            sp_salvar.Adicionar_Parametro("@lacod_valor", SqlDbType.Money, Valor, false);
            sp_salvar.Adicionar_Parametro("@lacod_cfop", SqlDbType.VarChar, CFOP, false);
            sp_salvar.Adicionar_Parametro("@lacod_complemento", SqlDbType.VarChar, Complemento, false);
            sp_salvar.Adicionar_Parametro("@lacod_historico", SqlDbType.VarChar, Historico_Texto, false);

            // Only int.MinValue becomes NULL. Any other number is sent as a key.
            if (myLacod_fiit_id != int.MinValue)

                sp_salvar.Adicionar_Parametro("@lacod_fiit_id", SqlDbType.Int, myLacod_fiit_id, false);

            else

                sp_salvar.Adicionar_Parametro("@lacod_fiit_id", SqlDbType.Int, DBNull.Value, false);

            if (myLacod_fiot_id != int.MinValue)

                sp_salvar.Adicionar_Parametro("@lacod_fiot_id", SqlDbType.Int, myLacod_fiot_id, false);

            else

                sp_salvar.Adicionar_Parametro("@lacod_fiot_id", SqlDbType.Int, DBNull.Value, false);

            try
            {

                myConexao.Executar_Stored_Procedure(sp_salvar);

            }

            catch (Exception salvar_ex)
            {

                throw Exceptions.Erros.Traduzir_Erro(salvar_ex);

            }

            // ID is still blank only after an insert. It then takes the key returned in @chave.
            if (string.IsNullOrWhiteSpace(ID))
            {

                ID = sp_salvar.Retorno_Valor.ToString();
                myCarregado = true;

            }

        }
        #endregion
    }
}
