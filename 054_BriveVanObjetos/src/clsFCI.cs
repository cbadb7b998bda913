/*
 * Keeps one import-content record (FCI) for a product and moves it to and from SQL Server through
 * stored procedures. Related objects (unit, product, send, branch, calculated origin) are held as
 * key/object pairs and loaded lazily by key. When a new record is saved, the header is inserted
 * first; then the product's Ficha_Tecnica composition is walked recursively, imported leaf
 * components are written as content rows, and the content list is reloaded. Static methods run the
 * monthly batch: they compute pending contents and records, delete unsent or empty records, and
 * build the FCI file through CALTARIX.FCI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.FCI;
using CALTARIX.FCI.Bloco_5;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Each private key field is paired with a cached object. A property setter keeps the key equal
    /// to the object's ID, and the getter loads the object by that key on first read.
    /// </summary>
    public class clsFCI : ClasseBase
    {
        /// <summary>
        /// PKEY
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Período de referência da apuração do FCI
        /// </summary>
        public DateTime Data_Apuracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// CÓDIGO DO PRODUTO
        /// </summary>
        public string Codigo_Produto { get; private set; } = string.Empty;

        /// <summary>
        /// DESCRIÇÃO DO PRODUTO
        /// </summary>
        public string Descricao_Produto { get; private set; } = string.Empty;

        /// <summary>
        /// NCM
        /// </summary>
        public string NCM { get; private set; } = string.Empty;

        /// <summary>
        /// CÓDIGO DE BARRAS
        /// </summary>
        public string Codigo_GTIN { get; private set; } = string.Empty;

        /// <summary>
        /// Chave de referência do produtoo
        /// </summary>
        private string myFci__prod_fkey = string.Empty;
        /// <summary>
        /// Cached product for myFci__prod_fkey. It stays null until Produto is read or assigned, or
        /// until _Carregar_Campos clears it.
        /// </summary>
        private clsProduto myProduto = null;

        /// <summary>
        /// Unidade de medida do FCI.
        /// Pega a unidade de medida da composição principal.
        /// </summary>
        private string myFci__unidade = string.Empty;
        /// <summary>
        /// Cached unit for myFci__unidade. The Unidade_Medida getter fills it on first read.
        /// </summary>
        private clsUnidade_Medida myUnidade_Medida = null;

        /// <summary>
        /// Valor total das saídas interestaduais (em reais) do produto inteiro (nacional + importado) no mês.
        /// </summary>
        public double Valor_Saida_Interestadual { get; set; } = 0;

        /// <summary>
        /// Valor total vendido do produto importado no estado.
        /// Valor das saídas internas (em reais) do produto apenas de origem importado no mês.
        /// </summary>
        public double Valor_Parcela_Importada { get; set; } = 0;

        /// <summary>
        /// Porcentagem da parcela importada em relação ao produto final.
        /// </summary>
        public double Conteudo_Importacao_Real { get; set; } = 0;

        /// <summary>
        /// Only stored and reloaded here: Salvar writes it and _Carregar_Campos reads it back.
        /// Gerar_Arquivo exports Conteudo_Importacao_Real instead.
        /// </summary>
        public double Conteudo_Importacao_NF { get; set; } = 0;

        /// <summary>
        /// Key of the related send record. Only _Carregar_Campos and the Envio setter change it;
        /// Salvar never writes it.
        /// </summary>
        private string myFci__fcie_fkey = string.Empty;
        private clsFCI_Envio myEnvio = null;

        /// <summary>
        /// Loaded upper-cased. Atualizar_Protocolo writes a new value to the database but does not
        /// update this property.
        /// </summary>
        public string Numero_Controle_FCI { get; set; } = string.Empty;

        /// <summary>
        /// Origem do produto calculada em função do % de conteúdo de importação
        /// </summary>
        private clsCST_ICMS_Origem myOrigem_Calculada = null;

        /// <summary>
        /// Chave da Filial Destino
        /// </summary>
        private string myFci__filial = string.Empty;
        /// <summary>
        /// Cached branch for myFci__filial. Salvar's insert path reads this field directly, so
        /// Filial must be assigned or read before inserting.
        /// </summary>
        private clsFilial myFilial = null;

        /// <summary>
        /// Conteúdo da Ficha de Conteúdo de Importação
        /// </summary>
        private List<clsFCI_Conteudo> myConteudo = new List<clsFCI_Conteudo>();

        /// <summary>
        /// Returns the live list instance. _Carregar_Conteudo replaces the list rather than
        /// clearing it, so a reference taken earlier keeps the old rows.
        /// </summary>
        public List<clsFCI_Conteudo> Conteudo
        {
            get
            {
                return this.myConteudo;
            }
        }

        public clsUnidade_Medida Unidade_Medida
        {
            get
            {
                // The key starts as empty, so no load is attempted when no unit is set.
                if (this.myUnidade_Medida == null && this.myFci__unidade != string.Empty)
                {
                    // With an open connection the loaded object shares it. Otherwise the object
                    // gets its own connection from the connection string, and that connection is
                    // closed right after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myUnidade_Medida = new clsUnidade_Medida(this.mySessao, this.myConexao);
                        this.myUnidade_Medida.ID = this.myFci__unidade;
                        this.myUnidade_Medida.Carregar();
                    }
                    else
                    {
                        this.myUnidade_Medida = new clsUnidade_Medida(this.mySessao, this.myConexao.String_Conexao);
                        this.myUnidade_Medida.ID = this.myFci__unidade;
                        this.myUnidade_Medida.Carregar();

                        // Closes only the unit's own connection; the loaded object stays cached
                        // for later reads.
                        this.myUnidade_Medida.Conexao.Fechar();
                    }
                }

                return this.myUnidade_Medida;
            }
            set
            {
                this.myUnidade_Medida = value;
                // Assigning null also clears the key, so the getter will not try to reload a unit
                // afterwards.
                if (value != null) this.myFci__unidade = this.myUnidade_Medida.ID; else this.myFci__unidade = string.Empty;
            }
        }

        public clsProduto Produto
        {
            get
            {
                // Same lazy pattern as Unidade_Medida, keyed by myFci__prod_fkey.
                if (this.myProduto == null && this.myFci__prod_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.ID = this.myFci__prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.ID = this.myFci__prod_fkey;
                        this.myProduto.Carregar();

                        this.myProduto.Conexao.Fechar();
                    }
                }

                return this.myProduto;
            }
            set
            {
                this.myProduto = value;
                // The key written here is what Carregar_Por_Produto and
                // Apurar_Valor_Saida_Interestadual use. Assigning a product whose ID alone is set
                // is enough for those methods.
                if (value != null) this.myFci__prod_fkey = this.myProduto.ID; else this.myFci__prod_fkey = string.Empty;
            }
        }

        public clsFCI_Envio Envio
        {
            get
            {
                // Loaded lazily by the send key; an empty key returns null without querying.
                if (this.myEnvio == null && this.myFci__fcie_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myEnvio = new clsFCI_Envio(this.mySessao, this.myConexao);
                        this.myEnvio.ID = this.myFci__fcie_fkey;
                        this.myEnvio.Carregar();
                    }
                    else
                    {
                        this.myEnvio = new clsFCI_Envio(this.mySessao, this.myConexao.String_Conexao);
                        this.myEnvio.ID = this.myFci__fcie_fkey;
                        this.myEnvio.Carregar();

                        this.myEnvio.Conexao.Fechar();
                    }
                }

                return this.myEnvio;
            }
            set
            {
                this.myEnvio = value;
                if (value != null) this.myFci__fcie_fkey = this.myEnvio.ID; else this.myFci__fcie_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Unlike the other lazy properties this one has no setter and no key field. The code is
        /// derived from Conteudo_Importacao_Real on every read.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem_Calculada
        {
            get
            {
                //   As origens dos produtos são determinadas:
                //  a)       0 - nacional, exceto as indicadas nos códigos 3 a 5 e 8;
                //  b)       1 - estrangeira - importação direta, exceto a indicada no código 6;
                //  c)       2 - estrangeira - adquirida no mercado interno, exceto a indicada no código 7;
                //  d)       3 - nacional, mercadoria ou bem com Conteúdo de Importação superior a 40%(quarenta por cento);
                //  e)       4 - nacional, cuja produção tenha sido feita com base nos processos produtivos básicos de que tratam as legislações citadas nos Ajustes;
                //  f)       5 - nacional, mercadoria ou bem com Conteúdo de Importação inferior ou igual a 40%(quarenta por cento);
                //  g)       6 - estrangeira - importação direta, sem similar nacional, constante em lista da CAMEX e gás natural;
                //  h)       7 - estrangeira - adquirida no mercado interno, sem similar nacional, constante em lista da CAMEX e gás natural;  
                //  i)       8 - nacional, mercadoria ou bem com Conteúdo de Importação superior a 70 % (setenta por cento).


                // regra para definir a origem do ponto de vista do calculo do % de conteudo importado
                string sOrigem_Calculada = string.Empty;
                // Boundaries: 40 gives "5", 40.01 gives "3", 70 gives "3", 70.01 gives "8". Zero
                // and negative values also give "5".
                if (this.Conteudo_Importacao_Real <= 40)
                {
                    sOrigem_Calculada = "5";
                }
                else if (this.Conteudo_Importacao_Real > 70)
                {
                    sOrigem_Calculada = "8";
                }
                else
                {
                   sOrigem_Calculada = "3";
                }

                // The origin is loaded on the first read and kept in myOrigem_Calculada.
                // Later reads return that cached object unless the calculated code has changed.
                if (this.myOrigem_Calculada == null || this.myOrigem_Calculada.ID != sOrigem_Calculada)
                {
                    // Reloads only when nothing is cached or the cached ID differs from the newly
                    // derived code. A change from 35% to 75% therefore swaps "5" for "8" on the
                    // next read.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrigem_Calculada = new clsCST_ICMS_Origem(this.mySessao, this.myConexao);
                        this.myOrigem_Calculada.ID = sOrigem_Calculada;
                        this.myOrigem_Calculada.Carregar();
                    }
                    else
                    {
                        this.myOrigem_Calculada = new clsCST_ICMS_Origem(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrigem_Calculada.ID = sOrigem_Calculada;
                        this.myOrigem_Calculada.Carregar();

                        this.myOrigem_Calculada.Conexao.Fechar();
                    }
                }

                return this.myOrigem_Calculada;
            }
        }

        public clsFilial Filial
        {
            get
            {
                // Loaded lazily by the branch key, with the same connection handling as the other
                // related objects.
                if (this.myFilial == null && this.myFci__filial != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao);
                        this.myFilial.ID = this.myFci__filial;
                        this.myFilial.Carregar();
                    }
                    else
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao.String_Conexao);
                        this.myFilial.ID = this.myFci__filial;
                        this.myFilial.Carregar();

                        this.myFilial.Conexao.Fechar();
                    }
                }

                return this.myFilial;
            }
            set
            {
                this.myFilial = value;
                if (value != null) this.myFci__filial = this.myFilial.ID; else this.myFci__filial = string.Empty;
            }
        }

        /// <summary>
        /// Constructors pass the session and, optionally, a connection string or a shared
        /// connection straight to ClasseBase.
        /// </summary>
        public clsFCI(clsSessao objSessao) : base(objSessao) { }

        public clsFCI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsFCI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            Stored_Procedure objStored;
            if (this.ID.Trim() == string.Empty)
            {
                objStored = new Stored_Procedure("sp_clsFCI_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Reads myFilial and myProduto directly, not through the lazy getters, so both
                // objects must already be loaded or assigned before a first save.
                objStored.Adicionar_Parametro("@fci__filial", SqlDbType.VarChar, this.myFilial.ID, false);
                objStored.Adicionar_Parametro("@fci__prod_fkey", SqlDbType.VarChar, this.myProduto.ID, false);
                objStored.Adicionar_Parametro("@fci__prod_bar__code", SqlDbType.VarChar, this.myProduto.Codigo, false);
                objStored.Adicionar_Parametro("@fci__prod_desc", SqlDbType.VarChar, this.myProduto.Descricao, false);
                // The NCM goes through Pegar_Numeros before it is sent, while _Carregar_Campos
                // later reads it back as stored.
                objStored.Adicionar_Parametro("@fci__prod_ncm", SqlDbType.VarChar, this.myProduto.NCM.Pegar_Numeros(), false);
                objStored.Adicionar_Parametro("@fci__prod_gtin", SqlDbType.VarChar, this.myProduto.Codigo_GTIN, false);
                // The unit key comes from the product's own unit, not from myFci__unidade.
                objStored.Adicionar_Parametro("@fci__unidade", SqlDbType.VarChar, this.myProduto.Unidade_Medida.ID, false);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsFCI_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@fci__pkey", SqlDbType.Int, this.ID, false);
            }

            // These four values are the only fields the update path changes.
            objStored.Adicionar_Parametro("@fci__valor_saida_interestadual", SqlDbType.Decimal, this.Valor_Saida_Interestadual, false);
            objStored.Adicionar_Parametro("@fci__valor_parcela_importada", SqlDbType.Decimal, this.Valor_Parcela_Importada, false);
            objStored.Adicionar_Parametro("@fci__conteudo_importacao_real", SqlDbType.Decimal, this.Conteudo_Importacao_Real, false);
            objStored.Adicionar_Parametro("@fci__conteudo_importacao_nf", SqlDbType.Decimal, this.Conteudo_Importacao_NF, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
                // ID is still empty only on the insert path, so this check picks up the new key
                // only for inserts.
                if (this.ID.Trim() == string.Empty)
                {
                    // Retorno_Valor holds the @chave return parameter set by the insert procedure.
                    this.ID = objStored.Retorno_Valor.ToString();
                    this.myCarregado = true;
                }


                // grava a composicao da ficha
                if ((this.myProduto != null) && (this.myProduto.Ficha_Tecnica != null))
                {
                    
                    // procura os componentes importados
                    objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Salvar_Pegar_Filhos");
                    // The Ficha_Tecnica ID must be a Guid string; Guid.Parse throws
                    // FormatException otherwise, and the catch below translates that error.
                    objStored.Adicionar_Parametro("@Prmo_Pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myProduto.Ficha_Tecnica.ID), false);
                    this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                    // Each direct child of the composition starts a recursive search. The child's
                    // quantity is the multiplier its own descendants build on.
                    foreach (System.Data.DataRow row in objStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        this._Procurar_Componentes_Importados(row["prmi_prod_fkey"].ToString(), Convert.ToDouble(row["prmi_qty"]), row["prmi_offline_prmo_fkey"].ToString());
                    }

                    // Reloads the contents after the walk, so Conteudo includes the rows the walk
                    // just saved.
                    this._Carregar_Conteudo();
                }
               
            }
            catch (Exception ex)
            {
                // Every failure here, including one from the recursive walk or the content reload,
                // is rethrown through Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Excluir()
        {
            // A blank ID is rejected before any database call.
            if (this.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsFCI_Excluir_ID");

            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
           

        }

        /// <summary>
        /// Função padrão
        /// </summary>
        public bool Carregar()
        {

            // Loading by key needs a non-blank ID; otherwise a translated
            // CampoNaoPreenchido_Exception is thrown.
            if (this.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsFCI_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With zero rows the fields and content list stay as they were, and the method returns
            // false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
                this._Carregar_Conteudo();
            }
            bool bCarregado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is read before the DataSet is disposed, because the result depends on
            // it.
            objStored.Retorno_DataSet.Dispose();

            return bCarregado;
        }

        /// <summary>
        /// Procura uma ficha de conteúdo com base no produto.
        /// Se a ficha de conteúdo existe é carregada e retorna V. Se não existir nenhuma ficha retorna F.
        /// </summary>
        public bool Carregar_Por_Produto()
        {

            // The product key must be set first, through the Produto setter or an earlier load.
            if (this.myFci__prod_fkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsFCI_Carregar_Por_Produto");
            objStored.Adicionar_Parametro("@fci__prod_fkey", SqlDbType.Char, this.myFci__prod_fkey, false);            
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When several records match the product, _Carregar_Campos takes only the first row
            // returned.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
                this._Carregar_Conteudo();
            }
            bool bCarregado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();

            return bCarregado;
        }

        /// <summary>
        /// Expects at least one row in the first table and reads only the first row. The cached
        /// filial, send, product and unit objects are cleared, so the next read of those properties
        /// loads them by the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded before any column is read, even if a later conversion
            // throws.
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["fci__pkey"].ToString();
            
            // Each cached object is nulled next to its key, so a lazy getter never returns an
            // object that belongs to the previous key.
            this.myFilial = null;
            this.myFci__filial = dsQry.Tables[0].Rows[0]["fci__filial"].ToString();
            
            // A direct cast: a DBNull in this column throws InvalidCastException.
            this.Data_Apuracao = (DateTime)dsQry.Tables[0].Rows[0]["fci__data_apuracao"];
            
            this.myProduto = null;
            this.myFci__prod_fkey = dsQry.Tables[0].Rows[0]["fci__prod_fkey"].ToString();
            this.Codigo_Produto = dsQry.Tables[0].Rows[0]["fci__prod_bar__code"].ToString();
            this.Descricao_Produto = dsQry.Tables[0].Rows[0]["fci__prod_desc"].ToString();
            this.NCM = dsQry.Tables[0].Rows[0]["fci__prod_ncm"].ToString();
            // Only the GTIN goes through Pegar_Numeros on load; the other product texts are kept
            // as stored.
            this.Codigo_GTIN = dsQry.Tables[0].Rows[0]["fci__prod_gtin"].ToString().Pegar_Numeros();

            this.myUnidade_Medida = null;
            this.myFci__unidade = dsQry.Tables[0].Rows[0]["fci__unidade"].ToString();
            
            this.Valor_Saida_Interestadual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fci__valor_saida_interestadual"]);
            this.Valor_Parcela_Importada = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fci__valor_parcela_importada"]);
            this.Conteudo_Importacao_Real = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fci__conteudo_importacao_real"]);
            this.Conteudo_Importacao_NF = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fci__conteudo_importacao_nf"]);

            this.myFci__fcie_fkey = dsQry.Tables[0].Rows[0]["fci__fcie_fkey"].ToString();
            this.myEnvio = null;

            this.Numero_Controle_FCI = dsQry.Tables[0].Rows[0]["fci__numero_controle_fci"].ToString().ToUpper();
        }

        private void _Carregar_Conteudo()
        {

            // A new list is created even when the query returns no rows; Conteudo is then empty,
            // not null.
            this.myConteudo = new List<clsFCI_Conteudo>();

            Stored_Procedure objStored = new Stored_Procedure("sp_clsFCI_Carregar_Conteudo");
            // Contents are fetched by this record's ID, so ID must be set before calling.
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);
            this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            foreach (DataRow row in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                // Each content row is loaded with a null session over this object's connection.
                // That costs one more query per row after the list query.
                clsFCI_Conteudo objConteudo = new clsFCI_Conteudo(null, this.myConexao);
                objConteudo.ID = row["fcic_pkey"].ToString();
                objConteudo.Carregar();

                this.myConteudo.Add(objConteudo);
            }

        }

        /// <summary>
        /// Writes the Guid as the control number. Numero_Controle_FCI in memory is not updated
        /// until the next load.
        /// </summary>
        public void Atualizar_Protocolo(Guid Protocolo)
        {
            if (this.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsFCI_Atualizar_Protocolo");
            objStored.Adicionar_Parametro("@fci__pkey", SqlDbType.Int, this.ID, false);
            objStored.Adicionar_Parametro("@fci__numero_controle_fci", SqlDbType.UniqueIdentifier, Protocolo, false);
            this.myConexao.Executar_Stored_Procedure(objStored);
        }


        /// <summary>
        /// Walks a product's composition down to leaf products. The composition key comes from the
        /// caller's offline key, or else from the product's prod_prmo_fkey. A product with a
        /// composition recurses into its children. A leaf whose origin is 1, 2, 3 or 8 is saved as
        /// a content row with the accumulated quantity. Unknown products and other leaves are
        /// ignored.
        /// </summary>
        private void _Procurar_Componentes_Importados(string sProd_Pkey, double dPrmi_Qty, string sPrmi_Offline_Prmo_Fkey)
        {

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Procurar_Componentes_Importados_Pegar_Produto");

            string sPrmo_Fkey = string.Empty;

            objStored.Adicionar_Parametro("@Prod_Pkey", SqlDbType.Char, sProd_Pkey, false);
            this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            // A product key with no row in the result records nothing and stops this branch.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // An offline composition key from the parent row takes precedence over the
                // product's own composition key.
                if (sPrmi_Offline_Prmo_Fkey != string.Empty) sPrmo_Fkey = sPrmi_Offline_Prmo_Fkey;
                else if (objStored.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString() != string.Empty)
                    sPrmo_Fkey = objStored.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();
                else
                    sPrmo_Fkey = string.Empty;
                

                if (sPrmo_Fkey != string.Empty)
                {
                    // pega os componentes do produto
                    objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Salvar_Pegar_Filhos");
                    // The chosen composition key must be a Guid string, or Guid.Parse throws.
                    objStored.Adicionar_Parametro("@Prmo_Pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sPrmo_Fkey), false);
                    this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                    foreach (DataRow row in objStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Quantities multiply along the path. With a parent quantity of 2 and a
                        // child row quantity of 3, the child gets 6; a grandchild row with 0.5
                        // then gets 3.
                        _Procurar_Componentes_Importados(row["prmi_prod_fkey"].ToString(), Convert.ToDouble(row["prmi_qty"]) * dPrmi_Qty, row["prmi_offline_prmo_fkey"].ToString());
                    }                
                }
                else
                {
                    // se o produto é importado grava a composição do produto na ficha
                    string sProd_Trib_Situ_A = objStored.Retorno_DataSet.Tables[0].Rows[0]["prod_trib_situ_a"].ToString();
                    // Per the origin list in CST_ICMS_Origem_Calculada, 1 and 2 are foreign
                    // origins, and 3 and 8 are national goods with import content above 40% and
                    // 70%.
                    if ((sProd_Trib_Situ_A == "1") || (sProd_Trib_Situ_A == "2") || (sProd_Trib_Situ_A == "3") || (sProd_Trib_Situ_A == "8"))
                    {
                        // Helper objects are built with a null session and carry only IDs. The
                        // content's FCI is a new clsFCI with the same ID, not this instance.
                        clsFCI_Conteudo objFCI_Conteudo = new clsFCI_Conteudo(null, this.myConexao);                        
                        
                        clsFCI objFCI = new clsFCI(null);
                        objFCI.ID = this.ID;
                        objFCI_Conteudo.FCI = objFCI;
                        
                        clsProduto objProduto = new clsProduto(null);
                        objProduto.ID = sProd_Pkey;
                        objFCI_Conteudo.Produto = objProduto;
                        
                        // Stores the quantity accumulated along the composition path, not the
                        // leaf's own row quantity.
                        objFCI_Conteudo.Quantidade = dPrmi_Qty;
                        
                        clsCST_ICMS_Origem objOrigem = new clsCST_ICMS_Origem(null);
                        objOrigem.ID = sProd_Trib_Situ_A;
                        
                        objFCI_Conteudo.CST_ICMS_Origem = objOrigem;
                        // The weighted average of the imported share starts at zero here.
                        objFCI_Conteudo.Media_Ponderada_Parcela_Importada = 0;
                        
                        // Saved at once, one row per leaf occurrence. A component reached through
                        // two composition paths is saved twice, each with its own accumulated
                        // quantity.
                        objFCI_Conteudo.Salvar();
                        
                        objFCI_Conteudo = null;
                    }
                }


            }
            objStored = null;
        }

        /// <summary>
        /// Ignores this instance's fields. It reads every record pending send, plus the company
        /// data from the first SITE row, and fills registers 0000, 0010 and one 5020 per pending
        /// record. CALTARIX.FCI then writes the file to sCaminho.
        /// </summary>
        public void Gerar_Arquivo(string sCaminho)
        {


            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Ficha_Pendente_Envio");
            this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

            

            CALTARIX.FCI.clsFCI objArquivo_FCI = new CALTARIX.FCI.clsFCI();

            //Seta as informações do contribuinte emits
            string sSql_Query_Emit = "SELECT city_ibge_code, SITE.* FROM SITE INNER JOIN Cities ON city_desc = site_city";
            
            DataSet dsQry_emit = new DataSet();
            dsQry_emit = this.myConexao.Carregar_DataSet(sSql_Query_Emit);

            objArquivo_FCI.Registro_0000.CNPJ_CONTRIBUINTE = dsQry_emit.Tables[0].Rows[0]["site_docu_01"].ToString().Pegar_Numeros();
            objArquivo_FCI.Registro_0000.NOME_CONTRIBUINTE = dsQry_emit.Tables[0].Rows[0]["site_desc"].ToString();

            objArquivo_FCI.Registro_0010.CNPJ_CONTRIBUINTE = dsQry_emit.Tables[0].Rows[0]["site_docu_01"].ToString().Pegar_Numeros();            
            objArquivo_FCI.Registro_0010.NOME_RAZAO_SOCIAL = dsQry_emit.Tables[0].Rows[0]["site_desc"].ToString();            
            objArquivo_FCI.Registro_0010.UF = dsQry_emit.Tables[0].Rows[0]["site_stat"].ToString();;
            objArquivo_FCI.Registro_0010.INSCRICAO_ESTADUAL = dsQry_emit.Tables[0].Rows[0]["site_docu_02"].ToString().Pegar_Numeros();;
            // Builds the address as "street, number = neighbourhood" from site_addr, site_numb and
            // site_neib.
            objArquivo_FCI.Registro_0010.ENDERECO_ESTABELECIMENTO = string.Format("{0}, {1} = {2}", dsQry_emit.Tables[0].Rows[0]["site_addr"].ToString(), dsQry_emit.Tables[0].Rows[0]["site_numb"].ToString(), dsQry_emit.Tables[0].Rows[0]["site_neib"].ToString());
            objArquivo_FCI.Registro_0010.CEP = dsQry_emit.Tables[0].Rows[0]["site_zip"].ToString().Pegar_Numeros();;
            objArquivo_FCI.Registro_0010.MUNICIPIO = dsQry_emit.Tables[0].Rows[0]["city_ibge_code"].ToString();

                        

            foreach (DataRow row in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsReg_5020 BLC_5_5020 = new clsReg_5020();

                BLC_5_5020.NOME_MERCADORIA = row["fci__prod_desc"].ToString().Trim();
                BLC_5_5020.CODIGO_NCM = row["fci__prod_ncm"].ToString().Trim();
                BLC_5_5020.CODIGO_MERCADORIA = row["fci__prod_bar__code"].ToString().Trim();
                BLC_5_5020.CODIGO_GTIN = row["fci__prod_gtin"].ToString().Trim();
                // Every record is exported with the fixed unit text "unid", whatever unit the
                // record stores.
                BLC_5_5020.UNIDADE_MERCADORIA = "unid";
                BLC_5_5020.VALOR_SAIDA_MERCADORIA_INTERESTADUAL = Convert.ToDouble(row["fci__valor_saida_interestadual"]);
                BLC_5_5020.VALOR_PARCELA_IMPORTADA_EXTERIOR = Convert.ToDouble(row["fci__valor_parcela_importada"]);
                // The exported import content comes from the real value;
                // fci__conteudo_importacao_nf is not written to the file.
                BLC_5_5020.CONTEUDO_IMPORTACAO_CI = Convert.ToDouble(row["fci__conteudo_importacao_real"]);

                objArquivo_FCI.Registros_5020.Add(BLC_5_5020);
            }

            objArquivo_FCI.Gerar_Arquivo(sCaminho);

        }

        /// <summary>
        /// Finds a sales value in three stages and stops at the first positive result. It searches
        /// up to 60 periods back from Data_Apuracao, then the offsets -1 and 0, and finally the
        /// PRECO option at today's date. Within each period, sales out of state ("FORA") are tried
        /// before sales in state ("DENTRO").
        /// </summary>
        public void Apurar_Valor_Saida_Interestadual()
        {
            // ID must be set even though the queries use only the product key and the dates.
            if (this.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored;
            
            DateTime dtData_Inicial = DateTime.MinValue;
            DateTime dtData_Final = DateTime.MinValue;

            // procura uma janela com faturamento para o ICMS ST
            int iIncremento = -2;            
            // The offset passed to Datas.Pegar_Periodo starts at -2 and drops by one per pass: -2,
            // -3, and so on down to -61.
            for (int i = 0; i < 60; i++)
            {
                Datas.Pegar_Periodo(this.Data_Apuracao, iIncremento, out dtData_Inicial, out dtData_Final);

                //procura o valor vendido para fora
                objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.myFci__prod_fkey, false);
                objStored.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dtData_Inicial, false);
                objStored.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dtData_Final, false);
                objStored.Adicionar_Parametro("@tipo", SqlDbType.VarChar, "FORA", false);
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                // Each call overwrites the property, so a zero from "FORA" is replaced by the
                // "DENTRO" result. The procedure must return at least one row with a Venda column.
                this.Valor_Saida_Interestadual = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);
                // Only a positive value ends the search. Later stages test for exactly zero, so a
                // negative final value also skips them.
                if (this.Valor_Saida_Interestadual > 0) break;

                //se não conseguiu o valor acima procura o valor vendido para dentro
                objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.myFci__prod_fkey, false);
                objStored.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dtData_Inicial, false);
                objStored.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dtData_Final, false);
                objStored.Adicionar_Parametro("@tipo", SqlDbType.VarChar, "DENTRO", false);
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                this.Valor_Saida_Interestadual = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);
                if (this.Valor_Saida_Interestadual > 0) break;

                iIncremento--;
            }

            //se não foi encontrado valor, considera o nivel 2
            if (this.Valor_Saida_Interestadual == 0)
            {
                // The second stage tries offset -1 and then offset 0 (iIncremento rises after each
                // pass).
                iIncremento = -1; // considera mes para o nivel 2                
                for (int i = 0; i < 2; i++)
                {
                    Datas.Pegar_Periodo(this.Data_Apuracao, iIncremento, out dtData_Inicial, out dtData_Final);

                    //procura o valor vendido para fora
                    objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                    objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.myFci__prod_fkey, false);
                    objStored.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dtData_Inicial, false);
                    objStored.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dtData_Final, false);
                    objStored.Adicionar_Parametro("@tipo", SqlDbType.VarChar, "FORA", false);
                    this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                    this.Valor_Saida_Interestadual = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);
                    if (this.Valor_Saida_Interestadual > 0) break;

                    //se não conseguiu o valor acima procura o valor vendido para dentro
                    objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                    objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.myFci__prod_fkey, false);
                    objStored.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dtData_Inicial, false);
                    objStored.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dtData_Final, false);
                    objStored.Adicionar_Parametro("@tipo", SqlDbType.VarChar, "DENTRO", false);
                    this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                    this.Valor_Saida_Interestadual = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);
                    if (this.Valor_Saida_Interestadual > 0) break;

                    iIncremento++;
                }
            }
            

            // se não encontrou valor vendido, apura o preco padrao do produto
            if (this.Valor_Saida_Interestadual == 0)
            {
                objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.myFci__prod_fkey, false);
                // The PRECO lookup passes today's date as both bounds, so Data_Apuracao does not
                // affect this fallback.
                objStored.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, DateTime.Now, false);
                objStored.Adicionar_Parametro("@data_final", SqlDbType.DateTime, DateTime.Now, false);
                objStored.Adicionar_Parametro("@tipo", SqlDbType.VarChar, "PRECO", false);
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                this.Valor_Saida_Interestadual = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);
            }

        }

        /// <summary>
        /// Apuração e Atualização da parcela importada calculada em função das vendas e entradas de produtos importados do mês.
        /// </summary>
        public void Apurar_e_Atualizar_Parcela_Importada(DateTime dData_Referencia)
        {
            // Works on the list already in memory, so Carregar, Carregar_Por_Produto or Salvar
            // must run first. An empty list does nothing.
            foreach (clsFCI_Conteudo objConteudo in this.myConteudo)
            {
                // For each content row the share is calculated before it is written, in that
                // order.
                objConteudo.Apurar_Parcela_Importada(dData_Referencia);
                objConteudo.Atualizar_Parcela_Importada();
            }
        }

        public void Atualizar_Valor_Saida_Interestadual()
        {
            // Writes only the sales value, as Money. The other fields are not saved.
            if (this.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Atualizar_Valor_Vendido");
            objStored.Adicionar_Parametro("@fci__pkey", SqlDbType.Int, this.ID, false);
            objStored.Adicionar_Parametro("@fci__valor_saida_interestadual", SqlDbType.Money, this.Valor_Saida_Interestadual, false);
            this.myConexao.Executar_Stored_Procedure(objStored);

        }

        public void Calcular_Ficha()
        {
            // No ID check here. An empty ID goes straight to the procedure as its parameter.
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Calcular_Ficha");
            objStored.Adicionar_Parametro("@fci__pkey", System.Data.SqlDbType.Int, this.ID, false);
            this.myConexao.Executar_Stored_Procedure(objStored); 
        }

        /// <summary>
        /// Order matters: pending contents are calculated first, then each pending record for the
        /// current month gets a sales value and is calculated. A record is updated only when the
        /// sales value is positive, but Calcular_Ficha runs for every record.
        /// </summary>
        public static void Calcular_Fichas_Pendentes(ConexaoSqlClient objConexao)
        {

            // calcula os conteudos pendentes de apuracao
            clsFCI_Conteudo.Calcular_Conteudos_Pendentes(objConexao);

            // carrega as fichas do mes que nao foram apuradas
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Ficha_Pendente");
            // Only the month number is passed, not the year.
            objStored.Adicionar_Parametro("@mes", System.Data.SqlDbType.Int, DateTime.Now.Month, false);
            objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            foreach (DataRow row in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsProduto objProduto = new clsProduto(null);
                objProduto.ID = row["fci__prod_fkey"].ToString();

                // Each record is a temporary object that shares the caller's connection and has no
                // session.
                clsFCI objFCI = new clsFCI(null, objConexao);
                objFCI.ID = row["fci__pkey"].ToString();
                objFCI.Data_Apuracao = DateTime.Now;
                // Assigning a product with only its ID set is enough, because the setter copies
                // the ID into the key the sales queries use.
                objFCI.Produto = objProduto;
                objFCI.Apurar_Valor_Saida_Interestadual();
                if (objFCI.Valor_Saida_Interestadual > 0)
                {
                    objFCI.Atualizar_Valor_Saida_Interestadual();
                }

                // calcula a ficha
                objFCI.Calcular_Ficha();

            }


        }

        /// <summary>
        /// Passing null makes the private helper send an empty product key.
        /// </summary>
        public static void Excluir_FCI_Nao_Enviadas(ConexaoSqlClient objConexao)
        {
            _Excluir_FCI_Nao_Enviadas(objConexao, null);            
        }

        public static void Excluir_FCI_Nao_Enviadas(ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            // The product's ID limits the deletion to that product's unsent records.
            _Excluir_FCI_Nao_Enviadas(objConexao, objProduto);
        }

        /// <summary>
        /// Exclui as FCI não enviadas. Se existir envio pode ser que exista NF que utilizem esses registros.
        /// </summary>
        private static void _Excluir_FCI_Nao_Enviadas(ConexaoSqlClient objConexao, clsProduto objProduto)
        {

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Excluir_FCI_Nao_Enviadas");
            // With no product, an empty string is sent as @prod_pkey rather than leaving the
            // parameter out.
            if (objProduto != null) objStored.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, objProduto.ID, false);
            else objStored.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, string.Empty, false);


            try
            {
                objConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception)
            {

                // Rethrows the original exception unchanged, unlike the instance methods, which
                // translate errors through Erros.Traduzir_Erro.
                throw;
            }

  
        }

        /// <summary>
        /// Deletes through a single procedure call with no parameters; any error is rethrown
        /// unchanged.
        /// </summary>
        public static void Excluir_FCI_Sem_Composicao(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsFCI_Excluir_FCI_Sem_Composicao");

            try
            {
                objConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception)
            {

                throw;
            }


        }




    }
}
