/*
 * Runs a third-party manufacturing process through the states held in Status. Stock items are sent
 * out. Then either the finished product comes back with the whole planned cost spread over the
 * returned quantity, or the send is reversed. Public actions never throw: they return an
 * Exception, and null means success. Each writing action runs its private step inside
 * _Em_Transacao, which rolls back and restores ID, Numero and Status on failure; on success it
 * reloads the record with Carregar. Items, services and the returned product are edited only in
 * memory and reach the database when _Salvar rewrites them as a set. Every step except inserting a
 * new record first re-checks the stored status under an update lock through _Travar_Status.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    // Industrialização por terceiros.
    //   Envio:    sai do estoque o que foi remetido ao fornecedor.
    //   Retorno:  entra o produto industrializado com custo unitário rateado entre
    //             os itens remetidos e os serviços. O processo fica concluído.
    //   Cancelar: devolve ao estoque os itens remetidos.
    public class clsIndustrializacao : ClasseBaseConexao
    {
        /// <summary>
        /// Values are stored as integers in indu_stat and cast back in Carregar and _Travar_Status,
        /// so renumbering them would misread existing rows. _Enviar moves Envio_Pendente to
        /// Retorno_Pendente. From Retorno_Pendente, _Retornar moves to Concluido and _Cancelar to
        /// Cancelado.
        /// </summary>
        public enum eStatus
        {
            Envio_Pendente = 1, //Pendente
            Retorno_Pendente = 2, //Pendente
            Concluido = 3,
            Cancelado = 4
        }

        // Parâmetros gerais que guardam o último movimento de saída/entrada
        // escolhido na industrialização. Num processo novo, a última escolha já vem preenchida.
        public const string cntParametro_Movimento_Saida = "INDU_OUT_MOTY_FKEY";
        public const string cntParametro_Movimento_Entrada = "INDU_IN_MOTY_FKEY";

        // Almoxarifado usado quando nenhum é informado.
        private const string cntAlmoxarifado_Padrao = "11111111-1111-1111-1111-111111111111";

        /// <summary>
        /// _Retornar trims the observation and cuts it to this many characters before writing
        /// indu_memo, so a longer text is silently shortened rather than rejected.
        /// </summary>
        public const int cntTamanho_Observacao = 240; // tamanho máximo da observação gravada

        /// <summary>
        /// An empty ID marks an unsaved process (see Eh_Novo). _Salvar assigns an uppercase GUID
        /// string on the first insert, and _Em_Transacao puts the empty value back if that insert's
        /// transaction fails.
        /// </summary>
        public string ID { get; private set; } = string.Empty;
        /// <summary>
        /// Assigned once by _Salvar on insert as the highest stored number plus one, zero-padded to
        /// ten digits, and used in stock movement observations and user messages.
        /// </summary>
        public string Numero { get; private set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue is treated by _Validar as "not informed"; Novo fills it with the
        /// server date so the future-date check compares like with like.
        /// </summary>
        public System.DateTime Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Filled only by Carregar from indu_send_date, which _Enviar sets and _Cancelar clears
        /// back to NULL.
        /// </summary>
        public System.DateTime? Data_Remessa { get; private set; } = null;
        /// <summary>
        /// Filled only by Carregar from indu_rece_date, which _Retornar sets when the process is
        /// concluded.
        /// </summary>
        public System.DateTime? Data_Retorno { get; private set; } = null;
        /// <summary>
        /// Changed only by Novo, Carregar, the private steps and the rollback in _Em_Transacao.
        /// Permite_Edicao and the Adicionar methods read the in-memory value, not the stored one.
        /// </summary>
        public eStatus Status { get; private set; } = eStatus.Envio_Pendente;

        public string Fornecedor_ID { get; set; } = string.Empty;
        public string Fornecedor_Descricao { get; private set; } = string.Empty;
        public string Movimento_Saida_ID { get; set; } = string.Empty;
        public string Movimento_Entrada_ID { get; set; } = string.Empty;

        public string Produto_Retorno_ID { get; private set; } = string.Empty;
        public string Produto_Retorno_Codigo { get; private set; } = string.Empty;
        public string Produto_Retorno_Descricao { get; private set; } = string.Empty;
        public string Produto_Retorno_Unidade { get; private set; } = string.Empty;
        public Boolean Produto_Retorno_Somente_Inteiro { get; private set; } = false;
        /// <summary>
        /// Divisor for Custo_Unitario_Previsto. Enviar_e_Retornar returns this full quantity, and
        /// Validar_Retorno uses it as the upper bound for returned plus cancelled.
        /// </summary>
        public decimal Quantidade_Prevista { get; set; } = 0;
        public decimal Quantidade_Retornada { get; private set; } = 0;
        public decimal Quantidade_Cancelada { get; private set; } = 0;
        /// <summary>
        /// Read only from indu_retu_unit_cust; _Retornar writes it there as the planned total
        /// divided by the returned quantity, and a new record starts it at zero.
        /// </summary>
        public decimal Custo_Unitario_Real { get; private set; } = 0;
        public string Observacao { get; private set; } = string.Empty;
        public string Usuario_Retorno { get; private set; } = string.Empty;
        /// <summary>
        /// When blank, _Almoxarifado uses the fixed default warehouse key; braces are stripped
        /// before use, so a GUID written in the braced form is accepted.
        /// </summary>
        public string Almoxarifado_ID { get; set; } = string.Empty;

        /// <summary>
        /// BindingList lets a bound grid see additions and removals directly. The cost and weight
        /// totals below re-sum these lists on every read, so they are never stale.
        /// </summary>
        public BindingList<clsIndustrializacao_Item_Enviado> Itens_Enviados { get; } = new BindingList<clsIndustrializacao_Item_Enviado>();
        public BindingList<clsIndustrializacao_Servico> Servicos { get; } = new BindingList<clsIndustrializacao_Servico>();

        /// <summary>
        /// Drives the insert-versus-edit branch in _Salvar.
        /// </summary>
        public Boolean Eh_Novo { get { return string.IsNullOrWhiteSpace(this.ID); } }
        /// <summary>
        /// Only the Adicionar methods consult this flag; _Salvar relies on the locked status check
        /// in the database instead.
        /// </summary>
        public Boolean Permite_Edicao { get { return this.Status == eStatus.Envio_Pendente; } }

        // O custo previsto total é o custo dos itens remetidos somado ao dos serviços.
        public decimal Custo_Enviado { get { return this.Itens_Enviados.Sum(x => x.Custo_Total); } }
        /// <summary>
        /// Example: items 2 × 10.00 and 1 × 5.00 give Custo_Enviado 25.00. One service of 15.00
        /// brings Custo_Previsto_Total to 40.00.
        /// </summary>
        public decimal Custo_Servicos { get { return this.Servicos.Sum(x => x.Custo_Total); } }
        public decimal Custo_Previsto_Total { get { return this.Custo_Enviado + this.Custo_Servicos; } }
        public decimal Peso_Liquido_Total { get { return this.Itens_Enviados.Sum(x => x.Peso_Liquido_Total); } }
        /// <summary>
        /// With the totals above and Quantidade_Prevista 8, this gives 40.00 / 8 = 5.0000; with no
        /// planned quantity it is 0.
        /// </summary>
        public decimal Custo_Unitario_Previsto { get { return this.Calcular_Custo_Unitario(this.Quantidade_Prevista); } }

        /// <summary>
        /// Labels used in user messages; a value outside the enum yields an empty string, so such a
        /// message reads "está como " with nothing after it.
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

        // (envio + serviço) / quantidade, arredondado em 4 casas.
        public decimal Calcular_Custo_Unitario(decimal dQuantidade)
        {
            // Zero or negative quantities give 0 instead of a division by zero; _Validar and
            // _Retornar reject those quantities before the cost matters.
            if (dQuantidade <= 0)
                return 0;

            // Example: a total of 40.00 over 3 units gives 13.3333, rounded to four decimals with
            // the default banker's rounding of Math.Round.
            return Math.Round(this.Custo_Previsto_Total / dQuantidade, 4);
        }

        public clsIndustrializacao(clsSessao objSessao) : base(objSessao) { }
        public clsIndustrializacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsIndustrializacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        // Produto 'somente inteiro' não aceita quantidade fracionada.
        private static Boolean _Quantidade_Aceita(decimal dQuantidade, Boolean bSomente_Inteiro)
        {
            // When bSomente_Inteiro is false every value passes; when true, 3.000 passes because
            // it equals its truncation, while 2.5 fails because truncation gives 2.
            return !bSomente_Inteiro || dQuantidade == decimal.Truncate(dQuantidade);
        }

        #region Ambiente
        private void _Checar_Conexao()
        {
            // Most public entry points call this first, so a closed or missing connection becomes
            // an informative message rather than a null-reference or database error.
            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                throw new MensagemInformativa_Exception("Não há conexão aberta para o processo de industrialização.");
        }

        // Executa a ação dentro de transação: confirma tudo ou, em falha, desfaz tudo
        // e restaura ID, número e status. A exceção volta ao chamador.
        private Exception _Em_Transacao(Action fAcao)
        {
            // The outer try turns every failure into the return value, including the connection
            // check that runs before any transaction is opened.
            try
            {
                this._Checar_Conexao();

                // Guarda o estado para restaurá-lo se a ação falhar.
                string  sID_Antes       = this.ID;
                string  sNumero_Antes   = this.Numero;
                eStatus rStatus_Anterior = this.Status;
                // The rollback loop below stops at this level, so a transaction the caller had
                // already opened before entry is not undone here.
                int     iContador_Inicial = this.myConexao.Contador_Transacoes;

                try
                {
                    // The commit runs only if the action returns normally; any exception thrown
                    // inside fAcao skips it and goes to the catch below.
                    this.myConexao.Transacao_Begin();
                    fAcao();
                    this.myConexao.Transacao_Commit();
                }
                catch
                {
                    // Desfaz os níveis de transação abertos desde a entrada.
                    while (this.myConexao.Contador_Transacoes > iContador_Inicial)
                        this.myConexao.Transacao_Rollback();

                    // Restoring ID matters after a failed first save. _Salvar assigns the new ID
                    // before its insert, so without this step Eh_Novo would be false and the next
                    // save would try to edit a row that was never committed.
                    this.ID = sID_Antes;
                    this.Numero = sNumero_Antes;
                    this.Status = rStatus_Anterior;
                    // Rethrowing hands the original exception to the outer catch, which returns it
                    // unchanged to the caller.
                    throw;
                }

                // Null tells the public action to go on and reload the record with Carregar.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Re-consulta o status com lock antes de gravar/movimentar. Sem isso, dois usuários abrindo
        // a mesma tela poderiam movimentar o mesmo processo duas vezes. Um deles leva esta mensagem
        // instrutiva em vez de um erro do banco.
        private void _Travar_Status(eStatus eEsperado, string sAcao)
        {
            // UPDLOCK keeps the row locked until the surrounding transaction ends, so this call
            // only protects anything when made inside _Em_Transacao. A second session doing the
            // same check waits and then reads the status the first one committed.
            object oValor = this.myConexao.Pegar_Campo("SELECT indu_stat FROM Industrialization WITH (UPDLOCK, ROWLOCK) WHERE indu_pkey = '" + this.ID + "'");

            // A missing row gives null from the query; a null or blank column is treated the same
            // way, as a process that no longer exists.
            if (oValor == null || oValor == DBNull.Value || oValor.ToString() == string.Empty)
                throw new MensagemInformativa_Exception("O processo " + this.Numero + " não foi encontrado. Ele pode ter sido excluído por outro usuário. Para resolver, atualize a lista.");

            // The stored integer is cast straight to the enum, so a value outside 1 to 4 never
            // equals eEsperado and is reported with an empty status text.
            eStatus rStatus = (eStatus)Convert.ToInt32(oValor);

            if (rStatus != eEsperado)
                throw new MensagemInformativa_Exception("Não é possível " + sAcao + " o processo " + this.Numero + " porque ele está como " + clsIndustrializacao.Texto_Status(rStatus) + ". Outro usuário pode tê-lo alterado depois que a tela foi aberta. Para resolver, atualize a lista e confira o processo.");
        }

        // Almoxarifado informado ou o padrão, já carregado.
        private clsAlmoxarifado _Almoxarifado()
        {
            // Each call builds and loads a fresh warehouse object on the shared connection, so it
            // runs inside the same transaction as the stock movements that use it.
            clsAlmoxarifado oAlmoxarifado = new clsAlmoxarifado(this.mySessao, this.myConexao);
            oAlmoxarifado.Pkey = string.IsNullOrWhiteSpace(this.Almoxarifado_ID) ? cntAlmoxarifado_Padrao : this.Almoxarifado_ID.Replace("{", string.Empty).Replace("}", string.Empty);
            oAlmoxarifado.Carregar();

            return oAlmoxarifado;
        }

        private clsProduto _Produto(string sProduto_ID)
        {
            // Loaded on the shared connection for use by clsEstoque.Movimentar; one instance is
            // built per call, so loops load each product separately.
            clsProduto oProduto = new clsProduto(this.mySessao, this.myConexao);
            oProduto.Pkey = sProduto_ID;
            oProduto.Carregar();

            return oProduto;
        }
        #endregion

        #region Pesquisas
        // Limpa o processo e traz os últimos movimentos de saída/entrada usados.
        public Exception Novo()
        {
            // Resets every header field, the return product and both lists, so an object reused
            // after Carregar starts a fresh unsaved process.
            try
            {
                this._Checar_Conexao();

                this.ID = string.Empty;
                this.Numero = string.Empty;
                this.Emissao = this.myConexao.Pegar_Data_Servidor();
                this.Data_Remessa = null;
                this.Data_Retorno = null;
                this.Status = eStatus.Envio_Pendente;
                this.Fornecedor_ID = string.Empty;
                this.Fornecedor_Descricao = string.Empty;
                this.Quantidade_Prevista = 0;
                this.Quantidade_Retornada = 0;
                this.Quantidade_Cancelada = 0;
                this.Custo_Unitario_Real = 0;
                this.Observacao = string.Empty;
                this.Usuario_Retorno = string.Empty;
                this.Limpar_Produto_Retorno();
                this.Itens_Enviados.Clear();
                this.Servicos.Clear();

                // Última saída/entrada de industrialização usadas.
                this.Movimento_Saida_ID = clsParametro.Pegar(this.myConexao, cntParametro_Movimento_Saida, "").Valor.Trim();
                // These parameters are written back by _Gravar_Parametro on every save, so each
                // new process starts with the movements chosen last; an unset parameter falls back
                // to the empty default.
                this.Movimento_Entrada_ID = clsParametro.Pegar(this.myConexao, cntParametro_Movimento_Entrada, "").Valor.Trim();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Lê o cabeçalho, os itens remetidos e os serviços. Não grava, logo não trata transação.
        public Exception Carregar(string sID)
        {
            try
            {
                this._Checar_Conexao();

                // Guid.Parse throws for an empty or malformed sID; the catch below returns that
                // exception, so calling this on an unsaved process fails.
                Stored_Procedure oSP = new Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Carregar");
                oSP.Adicionar_Parametro("@indu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sID));
                this.myConexao.Carregar_Stored_Procedure(oSP);

                // The procedure returns three tables in order: the header row, the sent items and
                // the services.
                DataSet dst = oSP.Retorno_DataSet;

                // When the header is missing, the message is returned and the object's current
                // fields are left as they were.
                if (dst.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O processo de industrialização não foi encontrado. Ele pode ter sido excluído por outro usuário. Para resolver, atualize a lista.");

                DataRow dr = dst.Tables[0].Rows[0];

                this.ID = dr["indu_pkey"].ToString();
                this.Numero = dr["indu_docu_numb"].ToString().Trim();
                this.Emissao = Convert.ToDateTime(dr["indu_regi_date"]);
                this.Data_Remessa = dr["indu_send_date"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["indu_send_date"]);
                this.Data_Retorno = dr["indu_rece_date"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["indu_rece_date"]);
                this.Status = (eStatus)Convert.ToInt32(dr["indu_stat"]);
                this.Fornecedor_ID = dr["indu_dist_fkey"].ToString().Trim();
                this.Fornecedor_Descricao = dr["Fornecedor_Descricao"].ToString();
                this.Movimento_Saida_ID = dr["indu_send_moty_fkey"].ToString().Trim();
                this.Movimento_Entrada_ID = dr["indu_rece_moty_fkey"].ToString().Trim();
                this.Produto_Retorno_ID = dr["indu_retu_prod_fkey"].ToString();
                this.Produto_Retorno_Codigo = dr["Produto_Retorno_Codigo"].ToString();
                this.Produto_Retorno_Descricao = dr["Produto_Retorno_Descricao"].ToString();
                this.Produto_Retorno_Unidade = dr["Produto_Retorno_Unidade"].ToString();
                // Carregar and _Pegar_Produto both read Somente_Inteiro, Codigo, Descricao and
                // Unidade, so product changes made after the process was saved show up on reload.
                this.Produto_Retorno_Somente_Inteiro = Convert.ToBoolean(dr["Produto_Retorno_Somente_Inteiro"]);
                this.Quantidade_Prevista = Convert.ToDecimal(dr["indu_retu_qty"]);
                this.Quantidade_Retornada = Convert.ToDecimal(dr["indu_retu_retu_qty"]);
                this.Quantidade_Cancelada = Convert.ToDecimal(dr["indu_retu_canc_qty"]);
                this.Custo_Unitario_Real = Convert.ToDecimal(dr["indu_retu_unit_cust"]);
                this.Observacao = dr["indu_memo"].ToString();
                this.Usuario_Retorno = dr["Usuario_Retorno"].ToString();

                this.Itens_Enviados.Clear();
                // Only the total weight is stored per item, so the unit weight is recovered by
                // division: a total of 12 for quantity 4 gives 3, and a zero quantity gives 0
                // instead of dividing by zero.
                foreach (DataRow dr1 in dst.Tables[1].Rows)
                {
                    decimal dQuantidade = Convert.ToDecimal(dr1["iise_qty"]);
                    decimal dPeso_Total = Convert.ToDecimal(dr1["iise_peso_liquito_total"]);

                    // O peso vem do envio (iise_peso_liquito_total); o unitário é o rateio desse total.
                    this.Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado()
                    {
                        Produto_ID = dr1["iise_prod_fkey"].ToString(),
                        Codigo = dr1["Codigo"].ToString(),
                        Descricao = dr1["Descricao"].ToString(),
                        Unidade = dr1["Unidade"].ToString(),
                        Somente_Inteiro = Convert.ToBoolean(dr1["Somente_Inteiro"]),
                        Quantidade = dQuantidade,
                        Custo_Unitario = Convert.ToDecimal(dr1["iise_unit_cust"]),
                        Peso_Liquido_Unitario = dQuantidade > 0 ? dPeso_Total / dQuantidade : 0
                    });
                }

                // Services keep their stored quantity here, even though Adicionar_Servico always
                // creates them with quantity 1.
                this.Servicos.Clear();
                foreach (DataRow dr1 in dst.Tables[2].Rows)
                {
                    this.Servicos.Add(new clsIndustrializacao_Servico()
                    {
                        Produto_ID = dr1["iisv_prod_fkey"].ToString(),
                        Codigo = dr1["Codigo"].ToString(),
                        Descricao = dr1["Descricao"].ToString(),
                        Unidade = dr1["Unidade"].ToString(),
                        Quantidade = Convert.ToDecimal(dr1["iisv_qty"]),
                        Custo_Unitario = Convert.ToDecimal(dr1["iisv_cust"])
                    });
                }

                // The values are copied into the properties and lists above before the DataSet is
                // released.
                dst.Dispose();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Grids
        /// <summary>
        /// Throws instead of returning an Exception. Every caller runs it inside its own try, so a
        /// missing product still reaches the user as a returned message. The row supplies Codigo,
        /// Descricao, Unidade, Somente_Inteiro, Custo and Peso_Liquido.
        /// </summary>
        private DataRow _Pegar_Produto(string sProduto_ID)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Pegar_Produto");
            oSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_ID);
            this.myConexao.Carregar_Stored_Procedure(oSP);

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                throw new MensagemInformativa_Exception("O produto informado não foi encontrado no cadastro.");

            return oSP.Retorno_DataSet.Tables[0].Rows[0];
        }

        /// <summary>
        /// Adds only to the in-memory list; nothing is stored until Salvar. Adding the same product
        /// twice creates two separate lines, each costed and moved on its own.
        /// </summary>
        public Exception Adicionar_Item_Enviado(string sProduto_ID, decimal dQuantidade)
        {
            try
            {
                this._Checar_Conexao();

                // Checked against the in-memory status, so a process loaded before another user
                // sent it still passes here; the locked check in _Salvar then rejects the save.
                if (!this.Permite_Edicao)
                    return new MensagemInformativa_Exception("O processo está como " + clsIndustrializacao.Texto_Status(this.Status) + " e não aceita alteração.");

                if (string.IsNullOrWhiteSpace(sProduto_ID))
                    return new MensagemInformativa_Exception("Informe o produto remetido.");

                if (dQuantidade <= 0)
                    return new MensagemInformativa_Exception("Informe a quantidade remetida, maior que zero.");

                DataRow dr = this._Pegar_Produto(sProduto_ID);
                Boolean bSomente_Inteiro = Convert.ToBoolean(dr["Somente_Inteiro"]);

                // Rejects a fractional quantity for an integer-only product before it enters the
                // list. _Validar repeats the check because quantities can also be edited in the
                // bound grid.
                if (!_Quantidade_Aceita(dQuantidade, bSomente_Inteiro))
                    return new MensagemInformativa_Exception(string.Format("A unidade {0} do produto {1} não aceita quantidade fracionada. Informe uma quantidade inteira.", dr["Unidade"], dr["Codigo"]));

                // Custo e peso vêm do cadastro do produto.
                this.Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado()
                {
                    Produto_ID = sProduto_ID,
                    Codigo = dr["Codigo"].ToString(),
                    Descricao = dr["Descricao"].ToString(),
                    Unidade = dr["Unidade"].ToString(),
                    Somente_Inteiro = bSomente_Inteiro,
                    Quantidade = dQuantidade,
                    Custo_Unitario = Convert.ToDecimal(dr["Custo"]),
                    Peso_Liquido_Unitario = Convert.ToDecimal(dr["Peso_Liquido"])
                });

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The service is added with quantity 1, so its total cost equals dCusto_Unitario. A zero
        /// cost is allowed and adds nothing to the planned total.
        /// </summary>
        public Exception Adicionar_Servico(string sProduto_ID, decimal dCusto_Unitario)
        {
            try
            {
                this._Checar_Conexao();

                if (!this.Permite_Edicao)
                    return new MensagemInformativa_Exception("O processo está como " + clsIndustrializacao.Texto_Status(this.Status) + " e não aceita alteração.");

                if (string.IsNullOrWhiteSpace(sProduto_ID))
                    return new MensagemInformativa_Exception("Informe o serviço.");

                if (dCusto_Unitario < 0)
                    return new MensagemInformativa_Exception("O custo do serviço não pode ser negativo.");

                DataRow dr = this._Pegar_Produto(sProduto_ID);

                this.Servicos.Add(new clsIndustrializacao_Servico()
                {
                    Produto_ID = sProduto_ID,
                    Codigo = dr["Codigo"].ToString(),
                    Descricao = dr["Descricao"].ToString(),
                    Unidade = dr["Unidade"].ToString(),
                    Quantidade = 1,
                    Custo_Unitario = dCusto_Unitario
                });

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// A blank product ID clears the return product and reports success. Otherwise the product
        /// must exist, and its integer-only flag later governs Quantidade_Prevista and the returned
        /// quantity.
        /// </summary>
        public Exception Definir_Produto_Retorno(string sProduto_ID)
        {
            try
            {
                this._Checar_Conexao();

                if (string.IsNullOrWhiteSpace(sProduto_ID))
                {
                    this.Limpar_Produto_Retorno();
                    return null;
                }

                DataRow dr = this._Pegar_Produto(sProduto_ID);

                this.Produto_Retorno_ID = sProduto_ID;
                this.Produto_Retorno_Codigo = dr["Codigo"].ToString();
                this.Produto_Retorno_Descricao = dr["Descricao"].ToString();
                this.Produto_Retorno_Unidade = dr["Unidade"].ToString();
                this.Produto_Retorno_Somente_Inteiro = Convert.ToBoolean(dr["Somente_Inteiro"]);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Also called by Novo, so the return product fields share one reset path.
        /// </summary>
        public void Limpar_Produto_Retorno()
        {
            this.Produto_Retorno_ID = string.Empty;
            this.Produto_Retorno_Codigo = string.Empty;
            this.Produto_Retorno_Descricao = string.Empty;
            this.Produto_Retorno_Unidade = string.Empty;
            this.Produto_Retorno_Somente_Inteiro = false;
        }
        #endregion

        #region Ações
        /// <summary>
        /// Public wrapper that reports the first failing rule as a returned exception without
        /// touching the database beyond reading the server date.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                this._Checar_Conexao();
                this._Validar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Throws on the first rule that fails, checking in order: header fields, emission date,
        /// sent items, services, then the return product and planned quantity. _Salvar calls it
        /// before taking any lock.
        /// </summary>
        private void _Validar()
        {
            if (string.IsNullOrWhiteSpace(this.Fornecedor_ID))
                throw new MensagemInformativa_Exception("Informe o fornecedor que vai executar a industrialização.");

            if (string.IsNullOrWhiteSpace(this.Movimento_Saida_ID))
                throw new MensagemInformativa_Exception("Informe o movimento de saída dos itens remetidos.");

            if (string.IsNullOrWhiteSpace(this.Movimento_Entrada_ID))
                throw new MensagemInformativa_Exception("Informe o movimento de entrada do produto que retorna.");

            // The server date is used so the future check does not depend on the workstation
            // clock. Only the date part is compared, so an emission later today still passes.
            DateTime dHoje = this.myConexao.Pegar_Data_Servidor().Date;
            if (this.Emissao == DateTime.MinValue)
                throw new MensagemInformativa_Exception("Informe a data de emissão.");

            if (this.Emissao.Date > dHoje)
                throw new MensagemInformativa_Exception(string.Format("A emissão não pode ser futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}.", this.Emissao, dHoje));

            // At least one sent item is required. Services are optional, since no count check is
            // made on that list.
            if (this.Itens_Enviados.Count == 0)
                throw new MensagemInformativa_Exception("Inclua ao menos um item remetido ao fornecedor.");

            foreach (clsIndustrializacao_Item_Enviado oItem in this.Itens_Enviados)
            {
                if (oItem.Quantidade <= 0)
                    throw new MensagemInformativa_Exception(string.Format("O item {0} está com quantidade {1:N3}. Informe uma quantidade maior que zero ou remova o item.", oItem.Codigo, oItem.Quantidade));

                // O fator de fracionamento da unidade: produto 'somente inteiro' não fraciona.
                if (!_Quantidade_Aceita(oItem.Quantidade, oItem.Somente_Inteiro))
                    throw new MensagemInformativa_Exception(string.Format("A unidade {0} do item {1} não aceita quantidade fracionada ({2:N3}). Informe uma quantidade inteira.", oItem.Unidade, oItem.Codigo, oItem.Quantidade));

                // Custo zero diluiria o item sem avisar.
                if (oItem.Custo_Unitario <= 0)
                    throw new MensagemInformativa_Exception("O item " + oItem.Codigo + " está sem custo unitário. Informe o custo no grid dos itens remetidos.");
            }

            // Services come from the bound grid as well, so quantity and cost are re-checked here
            // even though Adicionar_Servico fixes quantity at 1 and rejects negative costs.
            foreach (clsIndustrializacao_Servico oItem in this.Servicos)
            {
                if (oItem.Quantidade <= 0)
                    throw new MensagemInformativa_Exception(string.Format("O serviço {0} está com quantidade {1:N3}. Informe uma quantidade maior que zero ou remova o serviço.", oItem.Codigo, oItem.Quantidade));

                if (oItem.Custo_Unitario < 0)
                    throw new MensagemInformativa_Exception("O serviço " + oItem.Codigo + " está com custo negativo. Informe um custo igual ou maior que zero.");
            }

            if (string.IsNullOrWhiteSpace(this.Produto_Retorno_ID))
                throw new MensagemInformativa_Exception("Informe o produto que retorna industrializado.");

            // The planned quantity must be positive because it divides the planned cost in
            // Custo_Unitario_Previsto.
            if (this.Quantidade_Prevista <= 0)
                throw new MensagemInformativa_Exception("Informe a quantidade prevista do produto que retorna, maior que zero.");

            if (!_Quantidade_Aceita(this.Quantidade_Prevista, this.Produto_Retorno_Somente_Inteiro))
                throw new MensagemInformativa_Exception(string.Format("A unidade {0} do produto que retorna não aceita quantidade fracionada ({1:N3}). Informe uma quantidade inteira.", this.Produto_Retorno_Unidade, this.Quantidade_Prevista));
        }

        // Critica o retorno antes de gravar.
        // Recebe os valores do retorno como parâmetros, pois eles ainda não estão nas propriedades desta classe.
        public Exception Validar_Retorno(decimal dQuantidade_Retornada, decimal dQuantidade_Cancelada, string sObservacao)
        {
            // Checks the return values only. It needs no connection and does not look at Status;
            // the locked check in _Retornar enforces the state.
            try
            {
                if (dQuantidade_Retornada <= 0)
                    return new MensagemInformativa_Exception("Informe a quantidade retornada, maior que zero. Se nada voltou do fornecedor, use o Cancelar, que devolve os itens remetidos ao estoque.");

                if (dQuantidade_Cancelada < 0)
                    return new MensagemInformativa_Exception("A quantidade cancelada não pode ser negativa.");

                if (!_Quantidade_Aceita(dQuantidade_Retornada, this.Produto_Retorno_Somente_Inteiro))
                    return new MensagemInformativa_Exception(string.Format("A unidade {0} não aceita quantidade fracionada ({1:N3}). Informe uma quantidade inteira.", this.Produto_Retorno_Unidade, dQuantidade_Retornada));

                // Any cancelled quantity needs a reason in the observation, which _Retornar stores
                // in indu_memo.
                if (dQuantidade_Cancelada > 0 && string.IsNullOrWhiteSpace(sObservacao))
                    return new MensagemInformativa_Exception(string.Format("Há {0:N3} dada como cancelada. Informe na observação o motivo do cancelamento.", dQuantidade_Cancelada));

                // The sum is bounded only when something is cancelled. Example: planned 10,
                // returned 7 and cancelled 4 gives 11 and is rejected with a suggested cancel of
                // 3. Returning 12 with nothing cancelled passes.
                if (dQuantidade_Cancelada > 0 && dQuantidade_Retornada + dQuantidade_Cancelada > this.Quantidade_Prevista)
                    return new MensagemInformativa_Exception(string.Format("Com saldo cancelado, a soma do retornado ({0:N3}) e do cancelado ({1:N3}) não pode passar da quantidade prevista ({2:N3}). Para resolver, diminua o cancelado para até {3:N3}.", dQuantidade_Retornada, dQuantidade_Cancelada, this.Quantidade_Prevista, Math.Max(0, this.Quantidade_Prevista - dQuantidade_Retornada)));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Grava dentro da transação e, se tudo der certo, relê o processo.
        public Exception Salvar()
        {
            // _Salvar runs alone in the transaction; a failure restores ID, Numero and Status, and
            // the error is returned without reloading.
            Exception excErro = this._Em_Transacao(() => { this._Salvar(); });

            // Reloading after commit replaces the in-memory items and services with the stored
            // ones and refreshes the derived description fields.
            return excErro ?? this.Carregar(this.ID);
        }

        // Salvar e Enviar rodam na mesma transação.
        public Exception Salvar_e_Enviar()
        {
            // Both steps share one transaction: if the stock output fails, the header and item
            // rows written by _Salvar are rolled back too, and a new process goes back to an empty
            // ID.
            Exception excErro = this._Em_Transacao(() => { this._Salvar(); this._Enviar(); });

            return excErro ?? this.Carregar(this.ID);
        }

        public Exception Enviar()
        {
            Exception excErro = this._Em_Transacao(() => { this._Enviar(); });

            return excErro ?? this.Carregar(this.ID);
        }

        // Envia e retorna de imediato toda a quantidade prevista.
        public Exception Enviar_e_Retornar()
        {
            // Save, stock output and stock input commit together. _Retornar is called directly
            // with the planned quantity, no cancelled quantity and an empty observation, so
            // Validar_Retorno is not run here.
            Exception excErro = this._Em_Transacao(() => { this._Salvar(); this._Enviar(); this._Retornar(this.Quantidade_Prevista, 0, string.Empty); });

            return excErro ?? this.Carregar(this.ID);
        }

        public Exception Retornar(decimal dQuantidade_Retornada, decimal dQuantidade_Cancelada, string sObservacao)
        {
            // Validation runs before the transaction, so bad input is reported without taking any
            // lock or touching stock.
            Exception excErro = this.Validar_Retorno(dQuantidade_Retornada, dQuantidade_Cancelada, sObservacao);
            if (excErro != null)
                return excErro;

            excErro = this._Em_Transacao(() => { this._Retornar(dQuantidade_Retornada, dQuantidade_Cancelada, sObservacao); });

            return excErro ?? this.Carregar(this.ID);
        }

        /// <summary>
        /// Only a process already sent can be cancelled (see _Cancelar); one still pending send is
        /// removed with Excluir instead.
        /// </summary>
        public Exception Cancelar()
        {
            Exception excErro = this._Em_Transacao(() => { this._Cancelar(); });

            return excErro ?? this.Carregar(this.ID);
        }

        /// <summary>
        /// Unlike the other actions there is no reload afterwards, so the object keeps its ID,
        /// number and lists after the rows are gone.
        /// </summary>
        public Exception Excluir()
        {
            return this._Em_Transacao(() =>
            {
                // Só processo com envio pendente pode ser excluído.
                this._Travar_Status(eStatus.Envio_Pendente, "excluir");
                // Item and service rows are deleted before the header, so no child row is left
                // pointing at a missing process.
                this.myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Send WHERE iise_indu_fkey = '" + this.ID + "'");
                this.myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Service WHERE iisv_indu_fkey = '" + this.ID + "'");
                this.myConexao.Executar_Sql("DELETE FROM Industrialization WHERE indu_pkey = '" + this.ID + "'");
            });
        }

        /// <summary>
        /// Inserts or updates the header, then replaces every item and service row, then stores the
        /// chosen movements as defaults. It runs only inside _Em_Transacao, which the lock hints
        /// and the rollback of a new ID depend on.
        /// </summary>
        private void _Salvar()
        {
            // Validar antes de travar: falha de preenchimento não prende lock à toa
            this._Validar();

            SQLEdit SQLEdit = new SQLEdit();

            if (this.Eh_Novo)
            {
                // Próximo número lido com lock, para que duas gravações simultâneas não repitam o número.
                object oValor = this.myConexao.Pegar_Campo("SELECT MAX(indu_docu_numb) FROM Industrialization WITH (UPDLOCK, HOLDLOCK)");
                long lNumero = 0;

                // On an empty table MAX returns NULL, lNumero stays 0 and the first process gets
                // 0000000001.
                if (oValor != null && oValor != DBNull.Value && !string.IsNullOrWhiteSpace(oValor.ToString()))
                    lNumero = long.Parse(oValor.ToString().Trim());

                this.ID = Guid.NewGuid().ToString().ToUpper();
                // Example: a stored maximum of 0000000041 parses to 41 and the new number becomes
                // 0000000042.
                this.Numero = (lNumero + 1).ToString("0000000000");
                this.Status = eStatus.Envio_Pendente;

                SQLEdit.AddNew("Industrialization", SQLEdit.eType.Table);
                SQLEdit.Fd("indu_pkey", this.ID, SQLEdit.eSQLEdit_DataType.String, 0);
                SQLEdit.Fd("indu_docu_numb", this.Numero, SQLEdit.eSQLEdit_DataType.String, 0);
                SQLEdit.Fd("indu_stat", (int)this.Status, SQLEdit.eSQLEdit_DataType.Numero, 0);
                // The return quantities and real cost start at zero only on insert; an edit leaves
                // these columns untouched.
                SQLEdit.Fd("indu_retu_retu_qty", 0, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.Fd("indu_retu_canc_qty", 0, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.Fd("indu_retu_unit_cust", 0, SQLEdit.eSQLEdit_DataType.Numero, 0);
            }
            else
            {
                // An existing process can be edited only while its stored status is still
                // Envio_Pendente.
                this._Travar_Status(eStatus.Envio_Pendente, "alterar");
                SQLEdit.Edit("Industrialization", "WHERE indu_pkey = '" + this.ID + "'", SQLEdit.eType.Table);
            }

            // These columns are written on both insert and edit, so every save overwrites them
            // with the current in-memory values.
            SQLEdit.Fd("indu_regi_date", this.Emissao, SQLEdit.eSQLEdit_DataType.DateTime_DMY, 0);
            SQLEdit.Fd("indu_send_moty_fkey", this.Movimento_Saida_ID, SQLEdit.eSQLEdit_DataType.String, 0);
            SQLEdit.Fd("indu_rece_moty_fkey", this.Movimento_Entrada_ID, SQLEdit.eSQLEdit_DataType.String, 0);
            SQLEdit.Fd("indu_dist_fkey", this.Fornecedor_ID, SQLEdit.eSQLEdit_DataType.String, 0);
            // The current session user is recorded on every save, so the column holds whoever
            // saved last.
            SQLEdit.Fd("indu_cuse_fkey", this.mySessao.Usuario.ID, SQLEdit.eSQLEdit_DataType.String, 0);
            SQLEdit.Fd("indu_retu_prod_fkey", this.Produto_Retorno_ID, SQLEdit.eSQLEdit_DataType.String, 0);
            SQLEdit.Fd("indu_retu_qty", this.Quantidade_Prevista, SQLEdit.eSQLEdit_DataType.Numero, 0);
            // The planned total is stored as a snapshot at save time; _Retornar recomputes its
            // cost from the in-memory lists, not from this column.
            SQLEdit.Fd("indu_retu_custo_previsto", this.Custo_Previsto_Total, SQLEdit.eSQLEdit_DataType.Numero, 0);

            SQLEdit.CreateSQL();
            this.myConexao.Executar_Sql(SQLEdit.SQL);

            // Itens e serviços são regravados como conjunto.
            this.myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Send WHERE iise_indu_fkey = '" + this.ID + "'");

            // iOrdem records the grid position, starting at 1, and restarts at 1 for the services.
            int iOrdem = 1;
            foreach (clsIndustrializacao_Item_Enviado oItem in this.Itens_Enviados)
            {
                SQLEdit = new SQLEdit();
                SQLEdit.AddNew("Industrialization_Item_Send", SQLEdit.eType.Table);
                // NEWID() is passed as a function so the database generates each row key.
                SQLEdit.Fd("iise_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Functions, 0);
                SQLEdit.Fd("iise_indu_fkey", this.ID, SQLEdit.eSQLEdit_DataType.String, 0);
                SQLEdit.Fd("iise_prod_fkey", oItem.Produto_ID, SQLEdit.eSQLEdit_DataType.String, 0);
                SQLEdit.Fd("iise_qty", oItem.Quantidade, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.Fd("iise_unit_cust", oItem.Custo_Unitario, SQLEdit.eSQLEdit_DataType.Numero, 0);
                // The total weight is stored rather than the unit weight, and Carregar divides it
                // back by the quantity.
                SQLEdit.Fd("iise_peso_liquito_total", oItem.Peso_Liquido_Total, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.Fd("iise_ordem", iOrdem, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.CreateSQL();
                this.myConexao.Executar_Sql(SQLEdit.SQL);

                iOrdem++;
            }

            this.myConexao.Executar_Sql("DELETE FROM Industrialization_Item_Service WHERE iisv_indu_fkey = '" + this.ID + "'");

            iOrdem = 1;
            foreach (clsIndustrializacao_Servico oServico in this.Servicos)
            {
                SQLEdit = new SQLEdit();
                SQLEdit.AddNew("Industrialization_Item_Service", SQLEdit.eType.Table);
                SQLEdit.Fd("iisv_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Functions, 0);
                SQLEdit.Fd("iisv_indu_fkey", this.ID, SQLEdit.eSQLEdit_DataType.String, 0);
                SQLEdit.Fd("iisv_prod_fkey", oServico.Produto_ID, SQLEdit.eSQLEdit_DataType.String, 0);
                SQLEdit.Fd("iisv_cust", oServico.Custo_Unitario, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.Fd("iisv_qty", oServico.Quantidade, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.Fd("iisv_qty_peso_liquido", false, SQLEdit.eSQLEdit_DataType.Boleano, 0);
                SQLEdit.Fd("iisv_ordem", iOrdem, SQLEdit.eSQLEdit_DataType.Numero, 0);
                SQLEdit.CreateSQL();
                this.myConexao.Executar_Sql(SQLEdit.SQL);

                iOrdem++;
            }

            // The defaults are written in the same transaction, so a failed save does not change
            // the movements offered to the next new process.
            this._Gravar_Parametro(cntParametro_Movimento_Saida, this.Movimento_Saida_ID, "MOVIMENTO PARA SAÍDA POR INDUSTRIALIZAÇÃO");
            this._Gravar_Parametro(cntParametro_Movimento_Entrada, this.Movimento_Entrada_ID, "MOVIMENTO PARA ENTRADA POR INDUSTRIALIZAÇÃO");
        }

        // Guarda o movimento escolhido como parâmetro, para o próximo processo.
        private void _Gravar_Parametro(string sID, string sValor, string sDescricao)
        {
            // Saves one general parameter of type S, holding the movement key under the given ID
            // with its description.
            clsParametro oParametro = new clsParametro(this.mySessao, this.myConexao);
            oParametro.ID = sID;
            oParametro.Tipo = "S"; //String
            oParametro.Descricao = sDescricao;
            oParametro.Valor = sValor;
            oParametro.Salvar();
        }

        // Saída de estoque dos itens remetidos + status. Em falha, o _Em_Transacao desfaz
        // o que já foi movimentado.
        private void _Enviar()
        {
            // Only a process still pending send can leave stock; a second concurrent send finds
            // Retorno_Pendente here and stops.
            this._Travar_Status(eStatus.Envio_Pendente, "enviar");

            // One server timestamp is shared by every movement of this send and by the average
            // cost lookups.
            DateTime dMomento = this.myConexao.Pegar_Data_Servidor();
            clsAlmoxarifado oAlmoxarifado = this._Almoxarifado();
            clsTipo_Movimento oMovimento = new clsTipo_Movimento(this.mySessao, this.myConexao);
            oMovimento.Pkey = this.Movimento_Saida_ID;

            // A single stock object moves every item; each movement uses the same outgoing
            // movement type, warehouse and observation.
            clsEstoque oEstoque = new clsEstoque(this.mySessao, this.myConexao);
            String sObservacao = "SAÍDA POR INDUSTRIALIZAÇÃO " + this.Numero;

            foreach (clsIndustrializacao_Item_Enviado oItem in this.Itens_Enviados)
            {
                // Loaded per item even when the same product appears on several lines.
                clsProduto oProduto = this._Produto(oItem.Produto_ID);

                // Sem empenho de origem e sem lote, pelo custo médio do almoxarifado.
                oEstoque.Movimentar(dMomento, oMovimento, oAlmoxarifado, oProduto, null, this.Numero,
                                    oItem.Quantidade, oAlmoxarifado.Pegar_Custo_Medio(dMomento, oProduto), sObservacao);
            }

            // The send date comes from GETDATE() on the server, separate from dMomento above; the
            // stored status becomes Retorno_Pendente.
            this.myConexao.Executar_Sql(string.Format("UPDATE Industrialization SET indu_send_date = GETDATE(), indu_stat = {0} WHERE indu_pkey = '{1}'", (int)eStatus.Retorno_Pendente, this.ID));
            // Inside Enviar_e_Retornar, the lock check in _Retornar reads the row updated above
            // within the same transaction, so it finds Retorno_Pendente.
            this.Status = eStatus.Retorno_Pendente;
        }

        // Entrada do produto industrializado: o custo unitário real é o custo previsto total
        // (itens remetidos + serviços) rateado pela quantidade retornada.
        private void _Retornar(decimal dQuantidade_Retornada, decimal dQuantidade_Cancelada, string sObservacao)
        {
            // A process can be returned only once and only after it was sent; the lock also blocks
            // a concurrent cancel.
            this._Travar_Status(eStatus.Retorno_Pendente, "retornar");

            // Repeated here because Enviar_e_Retornar reaches this method without Validar_Retorno;
            // a zero planned quantity stops here before any stock moves.
            if (dQuantidade_Retornada <= 0)
                throw new MensagemInformativa_Exception("Informe a quantidade retornada, maior que zero. Se nada voltou do fornecedor, use o Cancelar, que devolve os itens remetidos ao estoque.");

            // The whole planned cost goes into the returned units, and the cancelled quantity does
            // not reduce it. Example: 40.00 over 8 units gives 5.0000, and over 7 units gives
            // 5.7143.
            decimal dCusto_Unitario = this.Calcular_Custo_Unitario(dQuantidade_Retornada);

            DateTime dMomento = this.myConexao.Pegar_Data_Servidor();
            clsAlmoxarifado oAlmoxarifado = this._Almoxarifado();
            clsTipo_Movimento oMovimento = new clsTipo_Movimento(this.mySessao, this.myConexao);
            oMovimento.Pkey = this.Movimento_Entrada_ID;

            clsEstoque oEstoque = new clsEstoque(this.mySessao, this.myConexao);
            // A single input movement of the return product, using the incoming movement type and
            // the computed unit cost.
            oEstoque.Movimentar(dMomento, oMovimento, oAlmoxarifado, this._Produto(this.Produto_Retorno_ID), null,
                                this.Numero, dQuantidade_Retornada, dCusto_Unitario, "ENTRADA POR RETORNO DE INDUSTRIALIZAÇÃO " + this.Numero);

            // A null observation becomes empty, and surrounding spaces are removed before the
            // length cut.
            string sMemo = (sObservacao ?? string.Empty).Trim();
            if (sMemo.Length > cntTamanho_Observacao)
                sMemo = sMemo.Substring(0, cntTamanho_Observacao);

            SQLEdit SQLEdit = new SQLEdit();
            SQLEdit.Edit("Industrialization", "WHERE indu_pkey = '" + this.ID + "'", SQLEdit.eType.Table);
            // The receive date is taken from the server clock by passing GETDATE() as a function.
            SQLEdit.Fd("indu_rece_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.Functions, 0);
            SQLEdit.Fd("indu_stat", (int)eStatus.Concluido, SQLEdit.eSQLEdit_DataType.Numero, 0);
            // The real unit cost, returned and cancelled quantities and the returning user are
            // stored once here and are later read only through Carregar.
            SQLEdit.Fd("indu_retu_unit_cust", dCusto_Unitario, SQLEdit.eSQLEdit_DataType.Numero, 0);
            SQLEdit.Fd("indu_retu_retu_qty", dQuantidade_Retornada, SQLEdit.eSQLEdit_DataType.Numero, 0);
            SQLEdit.Fd("indu_retu_canc_qty", dQuantidade_Cancelada, SQLEdit.eSQLEdit_DataType.Numero, 0);
            SQLEdit.Fd("indu_memo", sMemo, SQLEdit.eSQLEdit_DataType.String, 0, true);
            SQLEdit.Fd("indu_retu_cuse_fkey", this.mySessao.Usuario.ID, SQLEdit.eSQLEdit_DataType.String, 0);
            SQLEdit.CreateSQL();
            this.myConexao.Executar_Sql(SQLEdit.SQL);

            this.Status = eStatus.Concluido;
        }

        // Estorna a saída de estoque dos itens remetidos e marca o processo como cancelado.
        private void _Cancelar()
        {
            // Only a sent process awaiting return can be cancelled, so items are never put back
            // into stock twice.
            this._Travar_Status(eStatus.Retorno_Pendente, "cancelar");

            DateTime dMomento = this.myConexao.Pegar_Data_Servidor();
            clsAlmoxarifado oAlmoxarifado = this._Almoxarifado();
            clsTipo_Movimento oMovimento = new clsTipo_Movimento(this.mySessao, this.myConexao);
            // The reversal uses the same outgoing movement type as the send.
            oMovimento.Pkey = this.Movimento_Saida_ID;

            clsEstoque oEstoque = new clsEstoque(this.mySessao, this.myConexao);
            String sObservacao = "CANCELAMENTO DE SAÍDA POR INDUSTRIALIZAÇÃO " + this.Numero;

            foreach (clsIndustrializacao_Item_Enviado oItem in this.Itens_Enviados)
            {
                clsKardex oKardex;
                // Each item goes back at the unit cost stored on the item line, whereas _Enviar
                // valued the output at the warehouse average cost at that moment.
                oEstoque.Movimentar(true, dMomento, oMovimento, oAlmoxarifado, this._Produto(oItem.Produto_ID),
                                    this.Numero, oItem.Quantidade, oItem.Custo_Unitario, sObservacao, null, out oKardex);
            }

            // Clearing the send date together with setting Cancelado leaves the record without a
            // send date, as it had before _Enviar.
            this.myConexao.Executar_Sql(string.Format("UPDATE Industrialization SET indu_send_date = NULL, indu_stat = {0} WHERE indu_pkey = '{1}'", (int)eStatus.Cancelado, this.ID));
            this.Status = eStatus.Cancelado;
        }
        #endregion
    }
}
