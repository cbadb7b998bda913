using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;
using static CALTARIX.Extensions.Extensoes;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa um Lançamento Contábil Detalhe (tabela LACOD).
    /// </summary>
    public class clsLancamento_Contabil_Detalhe : ClasseBase
    {
        /// <summary>
        /// tipo de Débito/Crédito do Lançamento Contábil Detalhe
        /// </summary>
        public enum eDebito_Credito { Indefinido = -1, Debito, Credito }

        /// <summary>
        /// Identificadora do Lançamento Contábil Detalhe.
        /// Uniqueidentifier na base de dados.
        /// Formato UUID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Identificadora do Lançamento Contábil Pai.
        /// Uniqueidentifier na base de dados.
        /// Formato UUID.
        /// </summary>
        private string myLacod_lacon_id = string.Empty;

        /// <summary>
        /// Lançamento Contábil Pai.
        /// </summary>
        private clsLancamento_Contabil myLancamento_Contabil = null;

        /// <summary>
        /// Lançamento Contábil Pai.
        /// </summary>
        public clsLancamento_Contabil Lancamento_Contabil
        {
            get
            {
                // This is a lazy load of the parent entry. It runs only when a parent ID is set
                // and nothing is cached.
                if (myLancamento_Contabil == null && !myLacod_lacon_id.IsNullOrWhiteSpace())
                {
                    // An already open connection is reused. Otherwise a temporary connection is
                    // created from the connection string and closed after loading.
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
                        // Only the temporary connection created for this load is closed.
                        myLancamento_Contabil.Conexao.Fechar();
                    }
                }

                return myLancamento_Contabil;
            }
            set
            {
                // Setting the parent also copies its ID, so it must be set after the parent has an
                // ID. Null clears the link.
                myLancamento_Contabil = value;
                if (value != null)
                    myLacod_lacon_id = myLancamento_Contabil.ID;
                else
                    myLacod_lacon_id = string.Empty;
            }
        }

        /// <summary>
        /// Débito/Crédito do lançamento contábil detalhe
        /// </summary>
        public clsLancamento_Contabil.eDebito_Credito Debito_Credito { get; set; } = clsLancamento_Contabil.eDebito_Credito.Indefinido;

        /// <summary>
        /// Identificadora do plano de contas.
        /// Uniqueidentifier na base de dados.
        /// Formato UUID.
        /// </summary>
        private string myLacod_plcta_id = string.Empty;

        /// <summary>
        /// Conta contábil do Lançamento Contábil Detalhe
        /// </summary>
        private clsConta_Contabil myConta_Contabil = null;

        /// <summary>
        /// Conta contábil do Lançamento Contábil Detalhe
        /// </summary>
        public clsConta_Contabil Conta_Contabil
        {
            get
            {
                // The account loads lazily in the same way, keyed by the stored account ID.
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
                        // The temporary connection is closed once the account is loaded.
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

        /// <summary>
        /// Valor do Lançamento Contábil Detalhe
        /// </summary>
        public decimal Valor { get; set; }

        /// <summary>
        /// Texto CFOP
        /// </summary>
        public string CFOP { get; set; } = string.Empty;

        /// <summary>
        /// Texto Historico
        /// </summary>
        public string Historico_Texto { get; set; } = string.Empty;

        /// <summary>
        /// Texto Liga
        /// </summary>
        public string Complemento { get; set; } = string.Empty;

        /// <summary>
        /// Identificadora do item da nota fiscal de terceiros que gerou o Lançamento Contábil Detalhe.
        /// </summary>
        private int myLacod_fiit_id = int.MinValue;

        /// <summary>
        /// Nota de Terceiros que gerou o Lançamento Contábil Detalhe
        /// </summary>
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = null;

        /// <summary>
        /// Nota de Terceiros que gerou o Lançamento Contábil Detalhe
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                // int.MinValue marks "no item". Only positive IDs trigger a load, so zero and
                // negative values never load anything.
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
                        // Only the temporary connection created here is closed.
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros_Item;
            }
            set
            {
                myNota_Fiscal_Terceiros_Item = value;
                if (value != null)
                    myLacod_fiit_id = myNota_Fiscal_Terceiros_Item.ID;
                else
                    myLacod_fiit_id = int.MinValue;
            }
        }

        /// <summary>
        /// Identificadora do item da nota fiscal própria que gerou o Lançamento Contábil Detalhe.
        /// </summary>
        private int myLacod_fiot_id = int.MinValue;

        /// <summary>
        /// Nota Fiscal Própria que gerou o Lançamento Contábil Detalhe.
        /// </summary>
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;

        /// <summary>
        /// Nota Fiscal Própria que gerou o Lançamento Contábil Detalhe.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // This uses the same marker rule as the third-party item: only a positive ID
                // loads.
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
                if (value != null)
                    myLacod_fiot_id = myNota_Fiscal_Propria_Item.ID;
                else
                    myLacod_fiot_id = int.MinValue;
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        public clsLancamento_Contabil_Detalhe(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsLancamento_Contabil_Detalhe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsLancamento_Contabil_Detalhe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salva as informações (nova criação ou não)
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure oSp;

            // A blank ID means insert; otherwise the existing line is updated.
            if (string.IsNullOrWhiteSpace(ID))
            {
                oSp = new Stored_Procedure("sp_clsLancamento_Contabil_Detalhe_Salvar_Inserir");
                oSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The parent link is sent only on insert, so an update never moves a line to
                // another entry.
                oSp.Adicionar_Parametro("@lacod_lacon_id", SqlDbType.Int, myLacod_lacon_id);
            }
            else
            {
                oSp = new Stored_Procedure("sp_clsLancamento_Contabil_Detalhe_Salvar_Atualizar");
                oSp.Adicionar_Parametro("@lacod_id", SqlDbType.Int, ID);
            }

            // The enum is sent as its number: Indefinido is -1, Debito is 0 and Credito is 1. The
            // value comes from clsLancamento_Contabil.eDebito_Credito, not from the enum nested in
            // this class.
            oSp.Adicionar_Parametro("@lacod_deb_cred", SqlDbType.Int, Convert.ToInt32(Debito_Credito));
            // This reads the property, which may load the account from the database first. An
            // account must be set before saving.
            oSp.Adicionar_Parametro("@lacod_plcta_id", SqlDbType.Int, Conta_Contabil.ID);
            oSp.Adicionar_Parametro("@lacod_valor", SqlDbType.Money, Valor);
            oSp.Adicionar_Parametro("@lacod_cfop", SqlDbType.VarChar, CFOP);
            oSp.Adicionar_Parametro("@lacod_complemento", SqlDbType.VarChar, Complemento);
            oSp.Adicionar_Parametro("@lacod_historico", SqlDbType.VarChar, Historico_Texto);
            // The int.MinValue marker becomes a database null, so a line with no third-party item
            // is stored without one.
            if (myLacod_fiit_id != int.MinValue)
                oSp.Adicionar_Parametro("@lacod_fiit_id", SqlDbType.Int, myLacod_fiit_id);
            else
                oSp.Adicionar_Parametro("@lacod_fiit_id", SqlDbType.Int, DBNull.Value);
            // The same marker rule applies to the own-invoice item.
            if (myLacod_fiot_id != int.MinValue)
                oSp.Adicionar_Parametro("@lacod_fiot_id", SqlDbType.Int, myLacod_fiot_id);
            else
                oSp.Adicionar_Parametro("@lacod_fiot_id", SqlDbType.Int, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception l)
            {
                throw Erros.Traduzir_Erro(l);
            }

            // Only a newly inserted line receives the returned key and is marked as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = oSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
    }
}
