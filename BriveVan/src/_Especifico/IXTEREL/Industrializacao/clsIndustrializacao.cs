/*
 * Models an industrialization process, in which items are sent to a supplier, optional services
 * are charged, and one product comes back. The process is held in memory and persisted to SQL
 * Server through the base connection. Novo or Carregar fills the state, and the Adicionar_*
 * methods and Definir_Produto_Retorno edit it. Each public operation runs its private steps inside
 * _Em_Transacao, then reloads the row with Carregar. Each step locks and checks the stored status
 * with _Travar_Status, posts stock movements through clsEstoque, and updates the header row.
 * Status moves from Envio_Pendente to Retorno_Pendente in _Enviar, then to Concluido in _Retornar
 * or Cancelado in _Cancelar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    public class clsIndustrializacao : Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Parameter keys for the default movement types. Novo reads them into Movimento_Saida_ID
        /// and Movimento_Entrada_ID, and _Salvar writes the current choices back, so the movements
        /// used in the last save become the defaults for the next new process.
        /// </summary>
        public const string cntParametro_Movimento_Saida = "INDU_OUT_MOTY_FKEY";
        public const string cntParametro_Movimento_Entrada = "INDU_IN_MOTY_FKEY";
        /// <summary>
        /// Warehouse key that _Almoxarifado uses when Almoxarifado_ID is blank.
        /// </summary>
        private const string cntAlmoxarifado_Padrao = "11111111-1111-1111-1111-111111111111";

        /// <summary>
        /// These numeric values are what indu_stat stores, and both _Travar_Status and Carregar
        /// cast the column straight back to this enum, so the numbers must keep matching the stored
        /// rows.
        /// </summary>
        public enum eStatus
        {
            Envio_Pendente = 1,
            Retorno_Pendente = 2,
            Concluido = 3,
            Cancelado = 4
        }

        /// <summary>
        /// _Retornar trims the return observation and cuts it to this many characters before
        /// writing indu_memo.
        /// </summary>
        public const int cntTamanho_Observacao = 240;

        /// <summary>
        /// Maximum length that _Validar accepts for an item's Medida and Fisico and for a service's
        /// Tratamento.
        /// </summary>
        public const int cntTamanho_Texto_Livre = 50;

        /// <summary>
        /// Empty until _Salvar inserts the row, then an upper-case GUID string. Eh_Novo depends on
        /// it, and _Em_Transacao restores it together with Numero and Status if a transaction
        /// fails.
        /// </summary>
        public string ID { get; private set; } = string.Empty;
        /// <summary>
        /// Set on insert to the highest stored number plus one, zero-padded to ten digits.
        /// </summary>
        public string Numero { get; private set; } = string.Empty;
        public DateTime Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Written by the database (GETDATE in _Enviar, NULL in _Cancelar), so the in-memory value
        /// changes only when Carregar runs after the operation.
        /// </summary>
        public DateTime? Data_Remessa { get; private set; }
        public DateTime? Data_Retorno { get; private set; }
        public DateTime? Data_Prevista_Retorno { get; set; }
        public eStatus Status { get; private set; } = eStatus.Envio_Pendente;

        public string Fornecedor_ID { get; set; } = string.Empty;
        public string Fornecedor_Descricao { get; private set; } = string.Empty;
        public string Movimento_Saida_ID { get; set; } = string.Empty;
        public string Movimento_Entrada_ID { get; set; } = string.Empty;

        public string Produto_Retorno_ID { get; private set; } = string.Empty;
        public string Produto_Retorno_Codigo { get; private set; } = string.Empty;
        public string Produto_Retorno_Descricao { get; private set; } = string.Empty;
        public string Produto_Retorno_Unidade { get; private set; } = string.Empty;
        /// <summary>
        /// Decides whether Quantidade_Prevista and the returned quantity must be whole numbers (see
        /// _Quantidade_Aceita).
        /// </summary>
        public bool Produto_Retorno_Somente_Inteiro { get; private set; }

        public decimal Quantidade_Prevista { get; set; }
        /// <summary>
        /// This field and the two below are written to the database only by _Retornar and reach
        /// memory only through Carregar.
        /// </summary>
        public decimal Quantidade_Retornada { get; private set; }
        public decimal Quantidade_Cancelada { get; private set; }
        public decimal Custo_Unitario_Real { get; private set; }
        public string Observacao { get; private set; } = string.Empty;
        public string Usuario_Retorno { get; private set; } = string.Empty;
        /// <summary>
        /// Braces around a GUID are stripped in _Almoxarifado, and a blank value falls back to
        /// cntAlmoxarifado_Padrao.
        /// </summary>
        public string Almoxarifado_ID { get; set; } = string.Empty;

        /// <summary>
        /// Bound list of items sent to the supplier. Carregar clears and refills it, and _Salvar
        /// rewrites its rows in list order.
        /// </summary>
        public BindingList<clsIndustrializacao_Item_Enviado> Itens_Enviados { get; } = new BindingList<clsIndustrializacao_Item_Enviado>();

        public bool Eh_Novo => string.IsNullOrWhiteSpace(ID);
        /// <summary>
        /// Checked only in memory by the Adicionar_* methods. Operations that write to the database
        /// re-check the stored status under a lock with _Travar_Status.
        /// </summary>
        public bool Permite_Edicao => Status == eStatus.Envio_Pendente;
        /// <summary>
        /// Sum of each sent item's Custo_Total. Together with Custo_Servicos, it forms the cost
        /// that Calcular_Custo_Unitario spreads over the returned quantity.
        /// </summary>
        public decimal Custo_Enviado => Itens_Enviados.Sum(x => x.Custo_Total);
        public decimal Peso_Liquido_Total => Itens_Enviados.Sum(x => x.Peso_Liquido_Total);
        /// <summary>
        /// Planned unit cost of the returning product, computed over Quantidade_Prevista instead of
        /// an actual returned amount.
        /// </summary>
        public decimal Custo_Unitario_Previsto => Calcular_Custo_Unitario(Quantidade_Prevista);

        /// <summary>
        /// Every constructor passes its arguments to the base class. The operations below still
        /// require that base connection to be open, as enforced by _Checar_Conexao.
        /// </summary>
        public clsIndustrializacao(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public clsIndustrializacao(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsIndustrializacao(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Labels used inside user messages. Any value outside the four statuses yields an empty
        /// string.
        /// </summary>
        public static string Texto_Status(eStatus eValor)
        {
            switch (eValor)
            {
                case eStatus.Envio_Pendente: return "Envio Pendente";
                case eStatus.Retorno_Pendente: return "Retorno Pendente";
                case eStatus.Concluido: return "Concluído";
                case eStatus.Cancelado: return "Cancelado";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Returns 0 for zero or negative quantities instead of dividing. Otherwise it divides
        /// Custo_Previsto_Total and rounds to four places: sent cost 800 plus services 200 gives
        /// 1000, and 1000 / 300 = 3.3333.
        /// </summary>
        public decimal Calcular_Custo_Unitario(decimal dQuantidade)
        {
            if (dQuantidade <= 0) return 0;
            // Custo enviado + servicos, dividido pela quantidade do produto que retorna.
            return Math.Round(Custo_Previsto_Total / dQuantidade, 4);
        }

        /// <summary>
        /// Sum of each service's Custo_Total, added to Custo_Enviado in Custo_Previsto_Total.
        /// </summary>
        public decimal Custo_Servicos => Servicos.Sum(x => x.Custo_Total);
        public decimal Custo_Previsto_Total => Custo_Enviado + Custo_Servicos;

        /// <summary>
        /// Bound list of services charged on the process. It is cleared and refilled by Carregar
        /// and rewritten in list order by _Salvar.
        /// </summary>
        public BindingList<clsIndustrializacao_Servico> Servicos { get; } = new BindingList<clsIndustrializacao_Servico>();

        // Unidade que so aceita inteiro nao recebe quantidade fracionada.
        private static bool _Quantidade_Aceita(decimal dQuantidade, bool bSomente_Inteiro)
        {
            // Any quantity passes when the unit allows fractions. For whole-number units, 3
            // passes, because it equals its truncation, and 2.5 fails.
            return !bSomente_Inteiro || dQuantidade == Math.Truncate(dQuantidade);
        }

        /// <summary>
        /// Called first by most public operations and by _Em_Transacao, so each of them fails with
        /// an informative message rather than a connection error when the connection is missing or
        /// closed.
        /// </summary>
        private void _Checar_Conexao()
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para o processo de industrialização.");
            }
        }

        /// <summary>
        /// Runs fAcao inside one transaction and returns null on commit or the caught exception on
        /// failure. It never throws, which lets callers chain a reload with ?? so that the reload
        /// runs only after success.
        /// </summary>
        private Exception _Em_Transacao(Action fAcao)
        {
            try
            {
                _Checar_Conexao();
                // These three fields are snapshotted because _Salvar, _Enviar, _Retornar and
                // _Cancelar change them before the commit. If the transaction fails, the object
                // must not claim a new ID, number or status that was rolled back.
                string sID = ID;
                string sNumero = Numero;
                eStatus eStatus = Status;

                // Records the nesting level before Begin, so the catch can roll back exactly the
                // transactions opened from here on, including any the action left open.
                int iTransacao = myConexao.Contador_Transacoes;
                try
                {
                    myConexao.Transacao_Begin();
                    fAcao();
                    myConexao.Transacao_Commit(false);
                    return null;
                }
                catch
                {
                    // Rolls back once per level until the counter is back at the recorded value. A
                    // single rollback could leave inner transactions that were opened by stock or
                    // parameter objects still pending.
                    while (myConexao.Contador_Transacoes > iTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }

                    // Only these three fields are restored. The item and service lists are not
                    // touched by the actions, so they keep whatever the user edited.
                    ID = sID;
                    Numero = sNumero;
                    Status = eStatus;
                    throw;
                }
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Reads the stored status WITH (UPDLOCK, ROWLOCK). Inside the caller's transaction, this
        /// keeps the row locked until commit or rollback, so no other session can change the status
        /// between this check and the updates that follow. Every caller runs inside _Em_Transacao.
        /// </summary>
        private void _Travar_Status(eStatus eEsperado, string sAcao)
        {
            object oStatus = myConexao.Pegar_Campo("SELECT indu_stat FROM Industrialization WITH (UPDLOCK, ROWLOCK) WHERE indu_pkey = '" + ID + "'", null);

            // A missing row, or an ID that matches nothing (an unsaved process, for example), ends
            // with the "not found" message.
            if (oStatus == null || oStatus == DBNull.Value || oStatus.ToString() == string.Empty)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O processo " + Numero + " não foi encontrado. Ele pode ter sido excluído por outro usuário. Para resolver, atualize a lista.");
            }

            // A mismatch reports the status actually found, so the user sees why the action was
            // refused.
            eStatus eAtual = (eStatus)Convert.ToInt32(oStatus);
            if (eAtual != eEsperado)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Não é possível " + sAcao + " o processo " + Numero + " porque ele está como " + Texto_Status(eAtual) + ". Outro usuário pode tê-lo alterado depois que a tela foi aberta. Para resolver, atualize a lista e confira o processo.");
            }
        }

        /// <summary>
        /// Loads the warehouse used by every stock movement of the process. Braces are removed, so
        /// a "{GUID}" value works as the key.
        /// </summary>
        private Objetos.clsAlmoxarifado _Almoxarifado()
        {
            Objetos.clsAlmoxarifado objAlmoxarifado = new Objetos.clsAlmoxarifado(mySessao, myConexao);
            objAlmoxarifado.Pkey = string.IsNullOrWhiteSpace(Almoxarifado_ID) ? cntAlmoxarifado_Padrao : Almoxarifado_ID.Replace("{", string.Empty).Replace("}", string.Empty);
            objAlmoxarifado.Carregar();

            return objAlmoxarifado;
        }

        /// <summary>
        /// Loads the full product object that clsEstoque.Movimentar takes, in contrast to the
        /// lighter DataRow from _Pegar_Produto.
        /// </summary>
        private Objetos.clsProduto _Produto(string sProduto_ID)
        {
            Objetos.clsProduto objProduto = new Objetos.clsProduto(mySessao, myConexao);
            objProduto.Pkey = sProduto_ID;
            objProduto.Carregar();

            return objProduto;
        }

        /// <summary>
        /// Resets the object to an unsaved process dated by the server clock. Errors are returned,
        /// not thrown.
        /// </summary>
        public Exception Novo()
        {
            try
            {
                _Checar_Conexao();
                ID = string.Empty;
                Numero = string.Empty;
                Emissao = myConexao.Pegar_Data_Servidor();
                Data_Remessa = null;
                Data_Retorno = null;
                Data_Prevista_Retorno = null;
                Status = eStatus.Envio_Pendente;
                Fornecedor_ID = string.Empty;
                Fornecedor_Descricao = string.Empty;
                Quantidade_Prevista = 0;
                Quantidade_Retornada = 0;
                Quantidade_Cancelada = 0;
                Custo_Unitario_Real = 0;
                Observacao = string.Empty;
                Usuario_Retorno = string.Empty;
                Limpar_Produto_Retorno();
                Itens_Enviados.Clear();
                Servicos.Clear();
                // The parameters are read with an empty default and trimmed. An empty result
                // leaves the field blank, and _Validar then asks the user to fill it.
                Movimento_Saida_ID = Objetos.clsParametro.Pegar(myConexao, cntParametro_Movimento_Saida, "").Valor.Trim();
                Movimento_Entrada_ID = Objetos.clsParametro.Pegar(myConexao, cntParametro_Movimento_Entrada, "").Valor.Trim();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The stored procedure returns three tables: the header row, the sent items and the
        /// services. A malformed sID makes Guid.Parse throw, and that exception is returned like
        /// any other.
        /// </summary>
        public Exception Carregar(string sID)
        {
            try
            {
                _Checar_Conexao();

                CALTARIX.Stored_Procedure obj_Stored_Procedure = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Carregar");
                obj_Stored_Procedure.Adicionar_Parametro("@indu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sID), false);
                myConexao.Carregar_Stored_Procedure(obj_Stored_Procedure);

                DataSet dsCarregar = obj_Stored_Procedure.Retorno_DataSet;
                // Returns before any field is changed, so a failed lookup leaves the previously
                // loaded state intact.
                if (dsCarregar.Tables[0].Rows.Count == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O processo de industrialização não foi encontrado. Ele pode ter sido excluído por outro usuário. Para resolver, atualize a lista.");
                }

                DataRow drRegistro = dsCarregar.Tables[0].Rows[0];
                ID = drRegistro["indu_pkey"].ToString();
                Numero = drRegistro["indu_docu_numb"].ToString().Trim();
                Emissao = Convert.ToDateTime(drRegistro["indu_regi_date"]);
                // Nullable columns map DBNull to a null DateTime.
                Data_Remessa = drRegistro["indu_send_date"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(drRegistro["indu_send_date"]);
                Data_Retorno = drRegistro["indu_rece_date"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(drRegistro["indu_rece_date"]);
                Data_Prevista_Retorno = drRegistro["indu_prev_rece_date"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(drRegistro["indu_prev_rece_date"]);
                Status = (eStatus)Convert.ToInt32(drRegistro["indu_stat"]);
                Fornecedor_ID = drRegistro["indu_dist_fkey"].ToString().Trim();
                Fornecedor_Descricao = drRegistro["Fornecedor_Descricao"].ToString();
                Movimento_Saida_ID = drRegistro["indu_send_moty_fkey"].ToString().Trim();
                Movimento_Entrada_ID = drRegistro["indu_rece_moty_fkey"].ToString().Trim();
                Produto_Retorno_ID = drRegistro["indu_retu_prod_fkey"].ToString();
                Produto_Retorno_Codigo = drRegistro["Produto_Retorno_Codigo"].ToString();
                Produto_Retorno_Descricao = drRegistro["Produto_Retorno_Descricao"].ToString();
                Produto_Retorno_Unidade = drRegistro["Produto_Retorno_Unidade"].ToString();
                Produto_Retorno_Somente_Inteiro = Convert.ToBoolean(drRegistro["Produto_Retorno_Somente_Inteiro"]);
                Quantidade_Prevista = Convert.ToDecimal(drRegistro["indu_retu_qty"]);
                Quantidade_Retornada = Convert.ToDecimal(drRegistro["indu_retu_retu_qty"]);
                Quantidade_Cancelada = Convert.ToDecimal(drRegistro["indu_retu_canc_qty"]);
                Custo_Unitario_Real = Convert.ToDecimal(drRegistro["indu_retu_unit_cust"]);
                Observacao = drRegistro["indu_memo"].ToString();
                Usuario_Retorno = drRegistro["Usuario_Retorno"].ToString();

                // Both lists are cleared before refilling, so a reload after saving replaces the
                // rows instead of appending duplicates.
                Itens_Enviados.Clear();
                foreach (DataRow drItem in dsCarregar.Tables[1].Rows)
                {
                    decimal dQuantidade = Convert.ToDecimal(drItem["iise_qty"]);
                    // The table stores the line's total net weight, and the unit weight is derived
                    // back from it: a total of 12.5 over a quantity of 5 gives 2.5. A quantity of
                    // zero gives 0 instead of dividing.
                    decimal dPeso_Liquido = Convert.ToDecimal(drItem["iise_peso_liquito_total"]);
                    Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado
                    {
                        Produto_ID = drItem["iise_prod_fkey"].ToString(),
                        Codigo = drItem["Codigo"].ToString(),
                        Descricao = drItem["Descricao"].ToString(),
                        Unidade = drItem["Unidade"].ToString(),
                        Somente_Inteiro = Convert.ToBoolean(drItem["Somente_Inteiro"]),
                        Quantidade = dQuantidade,
                        Custo_Unitario = Convert.ToDecimal(drItem["iise_unit_cust"]),
                        Peso_Liquido_Unitario = dQuantidade > 0 ? dPeso_Liquido / dQuantidade : 0,
                        Medida = drItem["iise_medida"].ToString(),
                        Fisico = drItem["iise_fisico"].ToString()
                    });
                }

                Servicos.Clear();
                foreach (DataRow drServico in dsCarregar.Tables[2].Rows)
                {
                    Servicos.Add(new clsIndustrializacao_Servico
                    {
                        Produto_ID = drServico["iisv_prod_fkey"].ToString(),
                        Codigo = drServico["Codigo"].ToString(),
                        Descricao = drServico["Descricao"].ToString(),
                        Unidade = drServico["Unidade"].ToString(),
                        Quantidade = Convert.ToDecimal(drServico["iisv_qty"]),
                        Custo_Unitario = Convert.ToDecimal(drServico["iisv_cust"]),
                        Tratamento = drServico["iisv_tratamento"].ToString(),
                        Peso = Convert.ToDecimal(drServico["iisv_peso"]),
                        Preco_Kg = Convert.ToDecimal(drServico["iisv_preco_kg"])
                    });
                }

                // Disposed only on success. An exception thrown earlier returns without reaching
                // this line.
                dsCarregar.Dispose();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Looks up a product's catalog data and throws when it is missing, so each caller's try
        /// block turns that into a returned message. The callers read Codigo, Descricao, Unidade,
        /// Somente_Inteiro, Custo, Peso_Liquido and Preco_Tabela_1.
        /// </summary>
        private System.Data.DataRow _Pegar_Produto(string sProduto_ID)
        {
            CALTARIX.Stored_Procedure obj_Stored_Procedure = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Pegar_Produto");
            obj_Stored_Procedure.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProduto_ID, false);
            myConexao.Carregar_Stored_Procedure(obj_Stored_Procedure);

            if (obj_Stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O produto informado não foi encontrado no cadastro.");
            }

            return obj_Stored_Procedure.Retorno_DataSet.Tables[0].Rows[0];
        }

        /// <summary>
        /// Appends one sent item with the catalog's cost and unit net weight after checking
        /// editability, the product, a positive quantity and the whole-number rule. The same
        /// product added twice becomes two lines. Nothing reaches the database until Salvar.
        /// </summary>
        public Exception Adicionar_Item_Enviado(string sProduto_ID, decimal dQuantidade)
        {
            try
            {
                _Checar_Conexao();
                if (!Permite_Edicao)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O processo está como " + Texto_Status(Status) + " e não aceita alteração.");
                }
                if (string.IsNullOrWhiteSpace(sProduto_ID))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o produto remetido.");
                }
                if (dQuantidade <= 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a quantidade remetida, maior que zero.");
                }

                DataRow drProduto = _Pegar_Produto(sProduto_ID);
                // The integer rule comes from the product's unit, so it is checked only after the
                // catalog lookup.
                bool bSomente_Inteiro = Convert.ToBoolean(drProduto["Somente_Inteiro"]);
                if (!_Quantidade_Aceita(dQuantidade, bSomente_Inteiro))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A unidade " + drProduto["Unidade"] + " do produto " + drProduto["Codigo"] + " não aceita quantidade fracionada. Informe uma quantidade inteira.");
                }

                // Medida and Fisico are left unset here. _Salvar writes null as an empty string.
                Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado
                {
                    Produto_ID = sProduto_ID,
                    Codigo = drProduto["Codigo"].ToString(),
                    Descricao = drProduto["Descricao"].ToString(),
                    Unidade = drProduto["Unidade"].ToString(),
                    Somente_Inteiro = bSomente_Inteiro,
                    Quantidade = dQuantidade,
                    Custo_Unitario = Convert.ToDecimal(drProduto["Custo"]),
                    Peso_Liquido_Unitario = Convert.ToDecimal(drProduto["Peso_Liquido"])
                });
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Servico entra com quantidade 1 e o custo informado.
        public Exception Adicionar_Servico(string sProduto_ID, decimal dCusto_Unitario)
        {
            // Unlike sent items, a service may cost zero. Preco_Kg is taken from the product's
            // Preco_Tabela_1, while Peso and Tratamento keep their defaults for the user to fill
            // in the grid.
            try
            {
                _Checar_Conexao();
                if (!Permite_Edicao)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O processo está como " + Texto_Status(Status) + " e não aceita alteração.");
                }
                if (string.IsNullOrWhiteSpace(sProduto_ID))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o serviço.");
                }
                if (dCusto_Unitario < 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O custo do serviço não pode ser negativo.");
                }

                DataRow drProduto = _Pegar_Produto(sProduto_ID);
                Servicos.Add(new clsIndustrializacao_Servico
                {
                    Produto_ID = sProduto_ID,
                    Codigo = drProduto["Codigo"].ToString(),
                    Descricao = drProduto["Descricao"].ToString(),
                    Unidade = drProduto["Unidade"].ToString(),
                    Quantidade = 1,
                    Custo_Unitario = dCusto_Unitario,
                    Preco_Kg = Convert.ToDecimal(drProduto["Preco_Tabela_1"])
                });
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// A blank ID clears the returning product instead of failing. The new product's
        /// whole-number rule is applied to Quantidade_Prevista only later, by _Validar.
        /// </summary>
        public Exception Definir_Produto_Retorno(string sProduto_ID)
        {
            try
            {
                _Checar_Conexao();
                if (string.IsNullOrWhiteSpace(sProduto_ID))
                {
                    Limpar_Produto_Retorno();
                    return null;
                }

                DataRow drProduto = _Pegar_Produto(sProduto_ID);
                Produto_Retorno_ID = sProduto_ID;
                Produto_Retorno_Codigo = drProduto["Codigo"].ToString();
                Produto_Retorno_Descricao = drProduto["Descricao"].ToString();
                Produto_Retorno_Unidade = drProduto["Unidade"].ToString();
                Produto_Retorno_Somente_Inteiro = Convert.ToBoolean(drProduto["Somente_Inteiro"]);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Also called by Novo, so a new process starts with no returning product and with
        /// fractional quantities allowed.
        /// </summary>
        public void Limpar_Produto_Retorno()
        {
            Produto_Retorno_ID = string.Empty;
            Produto_Retorno_Codigo = string.Empty;
            Produto_Retorno_Descricao = string.Empty;
            Produto_Retorno_Unidade = string.Empty;
            Produto_Retorno_Somente_Inteiro = false;
        }

        /// <summary>
        /// Public wrapper that returns the first rule _Validar breaks, or null, without writing
        /// anything.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                _Checar_Conexao();
                _Validar();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Throws on the first rule broken, in this order: header fields, dates, sent items,
        /// services, returning product. _Salvar calls it first, so invalid data never opens any
        /// writes.
        /// </summary>
        private void _Validar()
        {
            if (string.IsNullOrWhiteSpace(Fornecedor_ID))
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o fornecedor que vai executar a industrialização.");
            }
            if (string.IsNullOrWhiteSpace(Movimento_Saida_ID))
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o movimento de saída dos itens remetidos.");
            }
            if (string.IsNullOrWhiteSpace(Movimento_Entrada_ID))
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o movimento de entrada do produto que retorna.");
            }
            // "Today" comes from the server clock, so a wrong client clock cannot let a future
            // emission date through.
            DateTime dtHoje = myConexao.Pegar_Data_Servidor().Date;
            if (Emissao == DateTime.MinValue)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a data de emissão.");
            }
            // Compares dates only. An emission later today passes, and one dated tomorrow fails.
            if (Emissao.Date > dtHoje)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("A emissão não pode ser futura (" + Emissao.ToString("dd/MM/yyyy") + "). Informe uma data até " + dtHoje.ToString("dd/MM/yyyy") + ".");
            }
            if (Data_Prevista_Retorno == null)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a previsão de retorno: a data em que o fornecedor deve devolver o produto industrializado.");
            }
            // Equal dates are allowed, so the return may be planned for the emission day itself.
            if (Data_Prevista_Retorno.Value.Date < Emissao.Date)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("A previsão de retorno (" + Data_Prevista_Retorno.Value.ToString("dd/MM/yyyy") + ") não pode ser anterior à emissão (" + Emissao.ToString("dd/MM/yyyy") + ").");
            }
            // At least one sent item is required. Services are optional, and an empty service list
            // passes the loop below.
            if (Itens_Enviados.Count == 0)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Inclua ao menos um item remetido ao fornecedor.");
            }
            foreach (clsIndustrializacao_Item_Enviado objItem_Validar in Itens_Enviados)
            {
                if (objItem_Validar.Quantidade <= 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O item " + objItem_Validar.Codigo + " está com quantidade " + objItem_Validar.Quantidade.ToString("N3") + ". Informe uma quantidade maior que zero ou remova o item.");
                }
                if (!_Quantidade_Aceita(objItem_Validar.Quantidade, objItem_Validar.Somente_Inteiro))
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("A unidade " + objItem_Validar.Unidade + " do item " + objItem_Validar.Codigo + " não aceita quantidade fracionada (" + objItem_Validar.Quantidade.ToString("N3") + "). Informe uma quantidade inteira.");
                }
                // Sent items must carry a cost above zero, because that cost feeds Custo_Enviado
                // and therefore the cost of the returning product.
                if (objItem_Validar.Custo_Unitario <= 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O item " + objItem_Validar.Codigo + " está sem custo unitário. Informe o custo no grid dos itens remetidos.");
                }
                // A null text counts as empty, matching how _Salvar writes these fields.
                if ((objItem_Validar.Medida ?? string.Empty).Length > cntTamanho_Texto_Livre ||
                    (objItem_Validar.Fisico ?? string.Empty).Length > cntTamanho_Texto_Livre)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("A Medida e o Físico do item " + objItem_Validar.Codigo + " aceitam até " + cntTamanho_Texto_Livre + " caracteres. Para resolver, encurte o texto.");
                }
            }
            foreach (clsIndustrializacao_Servico objServico_Validar in Servicos)
            {
                if (objServico_Validar.Quantidade <= 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O serviço " + objServico_Validar.Codigo + " está com quantidade " + objServico_Validar.Quantidade.ToString("N3") + ". Informe uma quantidade maior que zero ou remova o serviço.");
                }
                if (objServico_Validar.Custo_Unitario < 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O serviço " + objServico_Validar.Codigo + " está com custo negativo. Informe um custo igual ou maior que zero.");
                }
                if (objServico_Validar.Peso < 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O serviço " + objServico_Validar.Codigo + " está com peso negativo. Informe o peso da balança, ou zero para digitar o custo.");
                }
                if (objServico_Validar.Preco_Kg < 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O serviço " + objServico_Validar.Codigo + " está com preço por kg negativo. Informe o preço ofertado pelo fornecedor.");
                }
                // Rejects a weight without a price per kg, the combination the message describes
                // as producing a zero cost.
                if (objServico_Validar.Peso > 0 && objServico_Validar.Preco_Kg == 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O serviço " + objServico_Validar.Codigo + " tem peso informado, mas está sem preço por kg, então o custo daria zero. Para resolver, digite no grid o preço por kg ofertado pelo fornecedor, ou zere o peso e digite o custo.");
                }
                if ((objServico_Validar.Tratamento ?? string.Empty).Length > cntTamanho_Texto_Livre)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O Tratamento do serviço " + objServico_Validar.Codigo + " aceita até " + cntTamanho_Texto_Livre + " caracteres. Para resolver, encurte o texto.");
                }
            }
            if (string.IsNullOrWhiteSpace(Produto_Retorno_ID))
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o produto que retorna industrializado.");
            }
            if (Quantidade_Prevista <= 0)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a quantidade prevista do produto que retorna, maior que zero.");
            }
            // Uses the whole-number flag of the returning product that was set by
            // Definir_Produto_Retorno or Carregar.
            if (!_Quantidade_Aceita(Quantidade_Prevista, Produto_Retorno_Somente_Inteiro))
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("A unidade " + Produto_Retorno_Unidade + " do produto que retorna não aceita quantidade fracionada (" + Quantidade_Prevista.ToString("N3") + "). Informe uma quantidade inteira.");
            }
        }

        // Valida o retorno antes de abrir a transação.
        public Exception Validar_Retorno(decimal dQuantidade_Retornada, decimal dQuantidade_Cancelada, string sObservacao)
        {
            // Works only on in-memory values and does not check the connection, so it can run
            // before the transaction opens.
            try
            {
                if (dQuantidade_Retornada <= 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a quantidade retornada, maior que zero. Se nada voltou do fornecedor, use o Cancelar, que devolve os itens remetidos ao estoque.");
                }
                if (dQuantidade_Cancelada < 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A quantidade cancelada não pode ser negativa.");
                }
                if (!_Quantidade_Aceita(dQuantidade_Retornada, Produto_Retorno_Somente_Inteiro))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A unidade " + Produto_Retorno_Unidade + " não aceita quantidade fracionada (" + dQuantidade_Retornada.ToString("N3") + "). Informe uma quantidade inteira.");
                }
                if (dQuantidade_Cancelada > 0 && string.IsNullOrWhiteSpace(sObservacao))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Há " + dQuantidade_Cancelada.ToString("N3") + " dada como cancelada. Informe na observação o motivo do cancelamento.");
                }
                // Com saldo cancelado, retornado + cancelado não pode ultrapassar a quantidade prevista.
                if (dQuantidade_Cancelada > 0 && (dQuantidade_Retornada + dQuantidade_Cancelada) > Quantidade_Prevista)
                {
                    // The sum is limited only when something is cancelled. With a cancelled amount
                    // of 0, the returned quantity may exceed the forecast. Example: forecast 100,
                    // returned 90, cancelled 15 gives 105 and is rejected, and the message
                    // suggests Max(0, 100 - 90) = 10.
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Com saldo cancelado, a soma do retornado (" + dQuantidade_Retornada.ToString("N3") + ") e do cancelado (" + dQuantidade_Cancelada.ToString("N3") + ") não pode passar da quantidade prevista (" + Quantidade_Prevista.ToString("N3") + "). Para resolver, diminua o cancelado para até " + Math.Max(0, Quantidade_Prevista - dQuantidade_Retornada).ToString("N3") + ".");
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// After a successful commit, Carregar(ID) reloads the stored values. A reload error is
        /// then returned even though the save itself was committed.
        /// </summary>
        public Exception Salvar()
        {
            return _Em_Transacao(() => _Salvar()) ?? Carregar(ID);
        }

        /// <summary>
        /// Saves and sends in one transaction, so a stock failure during sending also undoes the
        /// save.
        /// </summary>
        public Exception Salvar_e_Enviar()
        {
            return _Em_Transacao(() =>
            {
                _Salvar();
                _Enviar();
            }) ?? Carregar(ID);
        }

        /// <summary>
        /// Posts the stock movements for the in-memory Itens_Enviados as they stand, without
        /// running _Salvar or _Validar first. It relies on the stored status being Envio_Pendente.
        /// </summary>
        public Exception Enviar()
        {
            return _Em_Transacao(() => _Enviar()) ?? Carregar(ID);
        }

        /// <summary>
        /// Saves, sends and returns the full Quantidade_Prevista with nothing cancelled, all in one
        /// transaction. Validar_Retorno is not called, but _Validar has already required a positive
        /// forecast that satisfies the whole-number rule.
        /// </summary>
        public Exception Enviar_e_Retornar()
        {
            return _Em_Transacao(() =>
            {
                _Salvar();
                _Enviar();
                _Retornar(Quantidade_Prevista, 0, string.Empty);
            }) ?? Carregar(ID);
        }

        /// <summary>
        /// Input errors are reported before any transaction or row lock is taken. _Retornar then
        /// checks the stored status under the lock.
        /// </summary>
        public Exception Retornar(decimal dQuantidade_Retornada, decimal dQuantidade_Cancelada, string sObservacao)
        {
            Exception exValidacao = Validar_Retorno(dQuantidade_Retornada, dQuantidade_Cancelada, sObservacao);
            if (exValidacao != null)
            {
                return exValidacao;
            }
            return _Em_Transacao(() => _Retornar(dQuantidade_Retornada, dQuantidade_Cancelada, sObservacao)) ?? Carregar(ID);
        }

        /// <summary>
        /// Allowed only for a process already sent (Retorno_Pendente), as _Cancelar enforces. It
        /// returns the sent items to stock.
        /// </summary>
        public Exception Cancelar()
        {
            return _Em_Transacao(() => _Cancelar()) ?? Carregar(ID);
        }

        /// <summary>
        /// Deletes child rows before the header row, and only while the stored status is
        /// Envio_Pendente. There is no reload, so after success the in-memory fields still hold the
        /// deleted process. An unsaved process is reported as not found.
        /// </summary>
        public Exception Excluir()
        {
            return _Em_Transacao(() =>
            {
                _Travar_Status(eStatus.Envio_Pendente, "excluir");
                myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Send WHERE iise_indu_fkey = '" + ID + "'");
                myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Service WHERE iisv_indu_fkey = '" + ID + "'");
                myConexao.Executar_Sql("DELETE FROM Industrialization WHERE indu_pkey = '" + ID + "'");
            });
        }

        /// <summary>
        /// Writes the header, replaces all child rows and stores the movement defaults, inside the
        /// transaction opened by the caller.
        /// </summary>
        private void _Salvar()
        {
            _Validar();

            CALTARIX.SQLEdit objSQL;
            if (Eh_Novo)
            {
                // UPDLOCK with HOLDLOCK keeps the range locked until commit, so two sessions
                // saving at the same time cannot read the same maximum. For example, a stored
                // maximum of 0000000041 becomes 0000000042, and an empty table starts at
                // 0000000001.
                object oNumero = myConexao.Pegar_Campo("SELECT MAX(indu_docu_numb) FROM Industrialization WITH (UPDLOCK, HOLDLOCK)", null);
                long lNumero = 0;
                if (oNumero != null && oNumero != DBNull.Value && !string.IsNullOrWhiteSpace(oNumero.ToString()))
                {
                    lNumero = long.Parse(oNumero.ToString().Trim());
                }

                // ID, Numero and Status are set before the insert. If any later step fails,
                // _Em_Transacao restores the earlier empty values.
                ID = Guid.NewGuid().ToString().ToUpper();
                Numero = (lNumero + 1).ToString("0000000000");
                Status = eStatus.Envio_Pendente;

                objSQL = new CALTARIX.SQLEdit();
                objSQL.AddNew("Industrialization", CALTARIX.SQLEdit.eType.SQL_Server);
                objSQL.Fd("indu_pkey", ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
                objSQL.Fd("indu_docu_numb", Numero, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
                // Status and the return fields are initialised only on insert. Updates leave them
                // as they are, since only _Enviar, _Retornar and _Cancelar change them.
                objSQL.Fd("indu_stat", (int)Status, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("indu_retu_retu_qty", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("indu_retu_canc_qty", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("indu_retu_unit_cust", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
            }
            else
            {
                // An existing row may be changed only while still Envio_Pendente in the database,
                // and it stays locked for the rest of the save.
                _Travar_Status(eStatus.Envio_Pendente, "alterar");
                objSQL = new CALTARIX.SQLEdit();
                objSQL.Edit("Industrialization", "WHERE indu_pkey = '" + ID + "'", CALTARIX.SQLEdit.eType.SQL_Server);
            }

            // These fields are written for both insert and update. _Validar has already rejected a
            // null Data_Prevista_Retorno, so .Value has a value here.
            objSQL.Fd("indu_regi_date", Emissao, CALTARIX.SQLEdit.eSQLEdit_DataType.tpDate);
            objSQL.Fd("indu_prev_rece_date", Data_Prevista_Retorno.Value.Date, CALTARIX.SQLEdit.eSQLEdit_DataType.tpDate);
            objSQL.Fd("indu_send_moty_fkey", Movimento_Saida_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
            objSQL.Fd("indu_rece_moty_fkey", Movimento_Entrada_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
            objSQL.Fd("indu_dist_fkey", Fornecedor_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
            // Usuario logado na sessao.
            objSQL.Fd("indu_cuse_fkey", mySessao.Usuario.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
            objSQL.Fd("indu_retu_prod_fkey", Produto_Retorno_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
            objSQL.Fd("indu_retu_qty", Quantidade_Prevista, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
            // Stores the planned total computed from the current lists at save time. _Retornar
            // recalculates from memory and does not read it back.
            objSQL.Fd("indu_retu_custo_previsto", Custo_Previsto_Total, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
            objSQL.CreateSQL();
            myConexao.Executar_Sql(objSQL.SQL);

            // Child rows are replaced wholesale: all are deleted, then the list is reinserted with
            // iise_ordem numbered from 1, so the grid order survives a reload. NEWID() goes in as
            // an SQL expression, so the database generates each key.
            myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Send WHERE iise_indu_fkey = '" + ID + "'");
            int iOrdem = 1;
            foreach (clsIndustrializacao_Item_Enviado objItem in Itens_Enviados)
            {
                objSQL = new CALTARIX.SQLEdit();
                objSQL.AddNew("Industrialization_Item_Send", CALTARIX.SQLEdit.eType.SQL_Server);
                objSQL.Fd("iise_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.tpSQL);
                objSQL.Fd("iise_indu_fkey", ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
                objSQL.Fd("iise_prod_fkey", objItem.Produto_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
                objSQL.Fd("iise_qty", objItem.Quantidade, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("iise_unit_cust", objItem.Custo_Unitario, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                // The line's total net weight is stored, and Carregar divides it by the quantity
                // to recover the unit weight.
                objSQL.Fd("iise_peso_liquito_total", objItem.Peso_Liquido_Total, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("iise_medida", objItem.Medida ?? string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText, 0, true);
                objSQL.Fd("iise_fisico", objItem.Fisico ?? string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText, 0, true);
                objSQL.Fd("iise_ordem", iOrdem, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.CreateSQL();
                myConexao.Executar_Sql(objSQL.SQL);
                iOrdem++;
            }

            // Services follow the same delete-and-reinsert pattern, with their own order counter
            // restarting at 1.
            myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Service WHERE iisv_indu_fkey = '" + ID + "'");
            iOrdem = 1;
            foreach (clsIndustrializacao_Servico objServico in Servicos)
            {
                objSQL = new CALTARIX.SQLEdit();
                objSQL.AddNew("Industrialization_Item_Service", CALTARIX.SQLEdit.eType.SQL_Server);
                objSQL.Fd("iisv_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.tpSQL);
                objSQL.Fd("iisv_indu_fkey", ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
                objSQL.Fd("iisv_prod_fkey", objServico.Produto_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
                objSQL.Fd("iisv_cust", objServico.Custo_Unitario, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("iisv_qty", objServico.Quantidade, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("iisv_tratamento", objServico.Tratamento ?? string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText, 0, true);
                objSQL.Fd("iisv_peso", objServico.Peso, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.Fd("iisv_preco_kg", objServico.Preco_Kg, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                // Every service row saved here is written with this flag false.
                objSQL.Fd("iisv_qty_peso_liquido", false, CALTARIX.SQLEdit.eSQLEdit_DataType.tpBoolean);
                objSQL.Fd("iisv_ordem", iOrdem, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
                objSQL.CreateSQL();
                myConexao.Executar_Sql(objSQL.SQL);
                iOrdem++;
            }

            // Runs on every save, so the movement types of the most recently saved process become
            // the defaults that Novo offers next.
            _Gravar_Parametro(cntParametro_Movimento_Saida, Movimento_Saida_ID, "MOVIMENTO PARA SAÍDA POR INDUSTRIALIZAÇÃO");
            _Gravar_Parametro(cntParametro_Movimento_Entrada, Movimento_Entrada_ID, "MOVIMENTO PARA ENTRADA POR INDUSTRIALIZAÇÃO");
        }

        /// <summary>
        /// Saves a parameter of type "S" under the given key, holding the movement type ID as its
        /// value.
        /// </summary>
        private void _Gravar_Parametro(string sID, string sValor, string sDescricao)
        {
            Objetos.clsParametro objParametro = new Objetos.clsParametro(mySessao, myConexao);
            objParametro.ID = sID;
            objParametro.Tipo = "S";
            objParametro.Descricao = sDescricao;
            objParametro.Valor = sValor;
            objParametro.Salvar();
        }

        /// <summary>
        /// Locks and checks for Envio_Pendente, then posts one outgoing stock movement per sent
        /// item. Each movement is valued at the warehouse's average cost at the server time, not at
        /// the item's Custo_Unitario. Then it marks the header as awaiting return.
        /// </summary>
        private void _Enviar()
        {
            _Travar_Status(eStatus.Envio_Pendente, "enviar");

            // One server timestamp is shared by every movement of this send, so all of them carry
            // the same date and time.
            DateTime dDataHora_Servidor = myConexao.Pegar_Data_Servidor();
            Objetos.clsAlmoxarifado objAlmoxarifado = _Almoxarifado();
            Objetos.clsTipo_Movimento objMovimento = new Objetos.clsTipo_Movimento(mySessao, myConexao);
            objMovimento.Pkey = Movimento_Saida_ID;
            Objetos.Complexos.clsEstoque objEstoque = new Objetos.Complexos.clsEstoque(mySessao, myConexao);
            string sObservacao = "SAÍDA POR INDUSTRIALIZAÇÃO " + Numero;

            foreach (clsIndustrializacao_Item_Enviado objItem in Itens_Enviados)
            {
                Objetos.clsProduto objProduto = _Produto(objItem.Produto_ID);
                objEstoque.Movimentar(dDataHora_Servidor, objMovimento, objAlmoxarifado, objProduto, null, Numero, objItem.Quantidade, objAlmoxarifado.Pegar_Custo_Medio(dDataHora_Servidor, objProduto), sObservacao, null, null);
            }

            // The send date comes from the database clock. Status is updated in memory only after
            // the SQL succeeds, and Data_Remessa only on reload.
            myConexao.Executar_Sql("UPDATE Industrialization SET indu_send_date = GETDATE(), indu_stat = " + (int)eStatus.Retorno_Pendente + " WHERE indu_pkey = '" + ID + "'");
            Status = eStatus.Retorno_Pendente;
        }

        /// <summary>
        /// Repeats the positive-quantity check because Enviar_e_Retornar reaches this step without
        /// Validar_Retorno.
        /// </summary>
        private void _Retornar(decimal dQuantidade_Retornada, decimal dQuantidade_Cancelada, string sObservacao)
        {
            _Travar_Status(eStatus.Retorno_Pendente, "retornar");

            if (dQuantidade_Retornada <= 0)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a quantidade retornada, maior que zero. Se nada voltou do fornecedor, use o Cancelar, que devolve os itens remetidos ao estoque.");
            }

            // Custo real: custo previsto total dividido pela quantidade retornada; o cancelado nao entra no calculo.
            decimal dCusto_Unitario = Calcular_Custo_Unitario(dQuantidade_Retornada);
            // Example for the real cost: a planned total of 1000 with 250 returned gives 4.0000
            // per unit. A cancelled 50 does not change the divisor. The total comes from the
            // in-memory lists as loaded.
            DateTime dDataHora_Servidor = myConexao.Pegar_Data_Servidor();

            Objetos.clsAlmoxarifado objAlmoxarifado = _Almoxarifado();
            Objetos.clsTipo_Movimento objMovimento = new Objetos.clsTipo_Movimento(mySessao, myConexao);
            objMovimento.Pkey = Movimento_Entrada_ID;
            Objetos.clsProduto objProduto = _Produto(Produto_Retorno_ID);
            Objetos.Complexos.clsEstoque objEstoque = new Objetos.Complexos.clsEstoque(mySessao, myConexao);
            // A single entry movement brings the returned quantity into stock at the computed real
            // unit cost.
            objEstoque.Movimentar(dDataHora_Servidor, objMovimento, objAlmoxarifado, objProduto, null, Numero, dQuantidade_Retornada, dCusto_Unitario, "ENTRADA POR RETORNO DE INDUSTRIALIZAÇÃO " + Numero, null, null);

            // A null observation becomes empty, and the text is trimmed before being cut to
            // cntTamanho_Observacao. Example: 300 characters are stored as the first 240.
            string sObservacao_Limitada = (sObservacao ?? string.Empty).Trim();
            if (sObservacao_Limitada.Length > cntTamanho_Observacao)
            {
                sObservacao_Limitada = sObservacao_Limitada.Substring(0, cntTamanho_Observacao);
            }

            // Records the conclusion: the database date, the real unit cost, both quantities, the
            // memo and the session user who registered the return.
            CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
            objSQL.Edit("Industrialization", "WHERE indu_pkey = '" + ID + "'", CALTARIX.SQLEdit.eType.SQL_Server);
            objSQL.Fd("indu_rece_date", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.tpSQL);
            objSQL.Fd("indu_stat", (int)eStatus.Concluido, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
            objSQL.Fd("indu_retu_unit_cust", dCusto_Unitario, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
            objSQL.Fd("indu_retu_retu_qty", dQuantidade_Retornada, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
            objSQL.Fd("indu_retu_canc_qty", dQuantidade_Cancelada, CALTARIX.SQLEdit.eSQLEdit_DataType.tpNumber);
            objSQL.Fd("indu_memo", sObservacao_Limitada, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText, 0, true);
            objSQL.Fd("indu_retu_cuse_fkey", mySessao.Usuario.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.tpText);
            objSQL.CreateSQL();
            myConexao.Executar_Sql(objSQL.SQL);
            Status = eStatus.Concluido;
        }

        /// <summary>
        /// Only a sent process can be cancelled. Each sent item gets a movement on the outgoing
        /// movement type with true as the first argument, valued at the item's own Custo_Unitario
        /// rather than the average cost that _Enviar used.
        /// </summary>
        private void _Cancelar()
        {
            _Travar_Status(eStatus.Retorno_Pendente, "cancelar");

            DateTime dDataHora_Servidor = myConexao.Pegar_Data_Servidor();
            Objetos.clsAlmoxarifado objAlmoxarifado = _Almoxarifado();
            Objetos.clsTipo_Movimento objMovimento = new Objetos.clsTipo_Movimento(mySessao, myConexao);
            objMovimento.Pkey = Movimento_Saida_ID;
            Objetos.Complexos.clsEstoque objEstoque = new Objetos.Complexos.clsEstoque(mySessao, myConexao);
            string sObservacao = "CANCELAMENTO DE SAÍDA POR INDUSTRIALIZAÇÃO " + Numero;

            foreach (clsIndustrializacao_Item_Enviado objItem in Itens_Enviados)
            {
                Objetos.clsProduto objProduto = _Produto(objItem.Produto_ID);
                Objetos.Complexos.clsKardex objKardex;
                objEstoque.Movimentar(true, dDataHora_Servidor, objMovimento, objAlmoxarifado, objProduto, Numero, objItem.Quantidade, objItem.Custo_Unitario, sObservacao, null, out objKardex);
            }

            // Clears the send date along with setting Cancelado. In-memory Status follows only
            // after the update succeeds.
            myConexao.Executar_Sql("UPDATE Industrialization SET indu_send_date = NULL, indu_stat = " + (int)eStatus.Cancelado + " WHERE indu_pkey = '" + ID + "'");
            Status = eStatus.Cancelado;
        }
    }
}
