/*
 * Manages the production schedules (programações) of one production order: loading them, building
 * the parameter objects for a new schedule, and inserting a schedule with its raw-material
 * allocations inside one transaction. A caller first calls Carregar to bind the order, then
 * Nova_Programacao or Nova_Programacao_Romaneio to get a parameter object filled from a stored
 * procedure, fills or edits it, and passes it to Programar or Programar_Por_Romaneio. Both of
 * these commit and then reload the list, which raises PropertyChanged for Programacoes. Most
 * methods report failure by returning an Exception rather than throwing, with null meaning
 * success. NovaProgramacao also computes each material's need, stock shortfall and the sequence
 * text shown for the schedule.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Idiomas;
using BriveVan.Negocios.Producao.OP_Programacao;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace BriveVan.Negocios.Producao.OP
{
    public class Ordem_Producao_Programacoes : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the Programacoes setter raises
        /// the event with "Programacoes" without passing it.
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] String propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));


        #region Propriedades

        /// <summary>
        /// Backing list for Programacoes; Carregar fills it directly so the change event fires only
        /// once the list is complete.
        /// </summary>
        private List<Ordem_Producao_Programacao> myProgramacoes;

        public clsOrdem_Producao Ordem_Producao { get; set; }
        public List<Ordem_Producao_Programacao> Programacoes
        {
            get { return myProgramacoes; }
            // Private so that only Carregar replaces the list; each assignment raises
            // PropertyChanged even when the same list instance is assigned again.
            private set
            {
                this.myProgramacoes = value;
                NotifyPropertyChanged();
            }
        }

        #endregion


        #region Métodos

        public Ordem_Producao_Programacoes(clsSessao objSessao) : base(objSessao) { }
        public Ordem_Producao_Programacoes(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Ordem_Producao_Programacoes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// With a non-null argument, the order is replaced and bound to this connection. With null,
        /// as ReCarregar passes, the order already held is reused. If no order was ever set, the
        /// resulting NullReferenceException is caught and returned. A Pkey that is not a GUID makes
        /// new Guid throw a FormatException, which is returned the same way.
        /// </summary>
        public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                if (objOrdem_Producao != null)
                {
                    this.Ordem_Producao = objOrdem_Producao;

                    // An order known only by its other attributes gets its Pkey read from the
                    // database first, because the procedure below is keyed on the Pkey GUID.
                    if (this.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    {
                        this.Ordem_Producao.Conexao = this.myConexao;
                        this.Ordem_Producao.Carregar_Atributo(this.Ordem_Producao, nameof(this.Ordem_Producao.Pkey));
                    }
                }

                var oStored = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacoes_Carregar");
                oStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, new Guid(this.Ordem_Producao.Pkey), false);
                this.myConexao.Carregar_Stored_Procedure(oStored);

                // A fresh list is built on every call, so rows from an earlier load never linger;
                // an empty result set yields an empty list, not null.
                this.myProgramacoes = new List<Ordem_Producao_Programacao>();
                foreach (DataRow oDr in oStored.Retorno_DataSet.Tables[0].Rows)
                {
                    var oProgramacao = new Ordem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                    oProgramacao.Carregar(oDr);

                    this.myProgramacoes.Add(oProgramacao);
                }

                // Assigning through the property after the loop is what notifies listeners; doing
                // it before filling would show them an empty list.
                this.Programacoes = this.myProgramacoes;

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        public Exception ReCarregar()
        {
            return this.Carregar(null);
        }

        /// <summary>
        /// The order is given this instance's connection when it has none or it is closed, and its
        /// pending balance is refreshed before the procedure-backed parameter object reads the
        /// order's quantities.
        /// </summary>
        public NovaProgramacao Nova_Programacao()
        {
            if (this.Ordem_Producao.Conexao == null ||
                this.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                this.Ordem_Producao.Conexao = myConexao;

            this.Ordem_Producao.Atualizar_Saldo_Pendente();

            var oNovaProgramacao = new NovaProgramacao(this.myConexao, this.Ordem_Producao.Pkey);

            return oNovaProgramacao;
        }

        /// <summary>
        /// Same preparation as Nova_Programacao, but returns the romaneio parameter object, whose
        /// materials carry quantities to load and cancel instead of a need computed from a
        /// programmed quantity.
        /// </summary>
        public NovaProgramacaoRomaneio Nova_Programacao_Romaneio()
        {
            if (this.Ordem_Producao.Conexao == null ||
                this.Ordem_Producao.Conexao.Estado_Conexao == ConnectionState.Closed)
                this.Ordem_Producao.Conexao = myConexao;

            this.Ordem_Producao.Atualizar_Saldo_Pendente();

            var oNovaProgramacao = new NovaProgramacaoRomaneio(this.myConexao, this.Ordem_Producao.Pkey);

            return oNovaProgramacao;
        }

        /// <summary>
        /// The out parameter is null on every early return before the insert. After the insert it
        /// holds the new schedule even when a later step fails and the transaction is rolled back.
        /// Quantidade_Programada and Sequencia on the parameters have private setters and are set
        /// only by NovaProgramacao.Atualizar_Saldo_Necessario, so that method must have run
        /// successfully first or the schedule is saved with quantity 0 and no sequence.
        /// </summary>
        public Exception Programar(NovaProgramacao parametros, out clsOrdem_Producao_Programacao objProgramacao)
        {
            objProgramacao = null;

            try
            {
                Int32 iQtd_Itens_Inativos;
                // Re-reads each material's product type on a separate connection; a returned
                // exception stops the method before any transaction is opened.
                Exception eResult = parametros.Atualizar_Situacao_Ativo_Inativo(out iQtd_Itens_Inativos);
                if (eResult != null) return eResult;

                // Any inactive material blocks the schedule. The message is formatted with the
                // count, for example 2 inactive items gives a message carrying 2.
                if (iQtd_Itens_Inativos > 0) return new MensagemInformativa_Exception(string.Format(Mensagens.Ordem_Producao_Msg_00002, iQtd_Itens_Inativos));


                // Everything from here to the commit runs in one transaction, so the schedule, map
                // links and allocations are saved together or not at all.
                this.myConexao.Transacao_Begin();

                objProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                objProgramacao.Data_Previsao_Conclusao  = parametros.Previsao_Conclusao;
                objProgramacao.Data_Previsao_Inicio     = parametros.Previsao_Inicio;
                objProgramacao.Lote_Previsto            = parametros.Lote_Previsto;
                objProgramacao.Observacoes              = parametros.Observacoes;
                // The schedule points at the order held by this instance, so Carregar must already
                // have set Ordem_Producao.
                objProgramacao.Ordem_Producao           = this.Ordem_Producao;
                objProgramacao.Quantidade               = parametros.Quantidade_Programada;
                objProgramacao.Sequencia                = parametros.Sequencia;
                objProgramacao.Tipo_Movimento_Transf_Entrada
                                                        = parametros.Picking_Mov_Entrada;
                objProgramacao.Tipo_Movimento_Transf_Saida
                                                        = parametros.Picking_Mov_Saida;
                objProgramacao.Tipo_Programacao         = parametros.Tipo;

                objProgramacao.Inserir();

                // Map positions are optional; an empty or null list skips the link step. A failure
                // in linking rolls back the schedule insert and returns that exception.
                if (parametros.Posicoes_Mapa != null && parametros.Posicoes_Mapa.Count > 0)
                {
                    Exception eResultMapa = Ordem_Producao_Mapa.Vincular_Programacao(this.Ordem_Producao.ID, objProgramacao.ID, parametros.Posicoes_Mapa, this.myConexao);
                    if (eResultMapa != null)
                    {
                        myConexao.Transacao_Rollback();
                        return eResultMapa;
                    }
                }

                // One allocation is inserted per material, using the need computed by
                // Atualizar_Saldo_Necessario. Materials with a need of zero still get an
                // allocation row.
                foreach (NovaProgramacao.MP oMP in parametros.Materias_Prima)
                {
                    var oAlocacao = new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    oAlocacao.Ordem_Producao_Programacao = objProgramacao;
                    // The item and product are stub objects carrying only their identifiers, built
                    // with a null session, because the insert needs just the keys.
                    oAlocacao.Ordem_Producao_Item = new clsOrdem_Producao_Item(null) { ID = oMP.GridCol_Poit_Pkey };
                    oAlocacao.Produto = new clsProduto(null) { Pkey = oMP.GridCol_Prod_Pkey };
                    oAlocacao.Saldo_Alocado = oMP.GridCol_Saldo_Necessario;

                    oAlocacao.Inserir();
                }

                #region Aqui vai as customizações

                // Runs only when the logged company's customization ID equals this literal. Inside
                // the transaction it links flow-report rows of this order that had no schedule to
                // the new one, then runs the route-assignment procedure for the order and
                // schedule.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
                {
                    myConexao.Executar_Sql($"UPDATE Process_Flow_Report SET flcr_prom_fkey = '{objProgramacao.Pkey?.Replace("'", "''")}' WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{objProgramacao.Ordem_Producao_Pkey?.Replace("'", "''")}'");
                    //Atualização a PONTUAL de atribuição de máquina, caso exista
                    Stored_Procedure st = new Stored_Procedure("sp_clsOrdem_Producao_Ajustar_Atribuicao_Rota");
                    st.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, new Guid(objProgramacao.Ordem_Producao_Pkey), false);
                    st.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, new Guid(objProgramacao.Pkey), false);
                    myConexao.Executar_Stored_Procedure(st);
                }

                #endregion

                // A failed commit throws and lands in the catch below, which rolls back.
                myConexao.Transacao_Commit(false);

                this.ReCarregar();  // Necessário para que seja recalculado o campo Programacoes.Quantidade_Carregada_Carga do Ordem_Producao

                return null;
            }
            catch (Exception e)
            {
                myConexao.Transacao_Rollback();
                return e;
            }
        }

        /// <summary>
        /// Creates a romaneio-type schedule from the quantities to load and cancel per material
        /// rather than from a programmed quantity. The quantity is saved as 0, both forecast dates
        /// are the server date, and the sequence is the romaneio number. It ends by adjusting the
        /// order's commitment inside the same transaction.
        /// </summary>
        public Exception Programar_Por_Romaneio(NovaProgramacaoRomaneio parametros, out clsOrdem_Producao_Programacao objProgramacao)
        {
            objProgramacao = null;

            try
            {
                Int32 iQtd_Itens_Inativos;
                // Passing true checks only materials with something to load, so an inactive item
                // that is only being cancelled does not block the romaneio.
                Exception eResult = parametros.Atualizar_Situacao_Ativo_Inativo(out iQtd_Itens_Inativos, true);
                if (eResult != null) return eResult;

                if (iQtd_Itens_Inativos > 0) return new MensagemInformativa_Exception(string.Format(Mensagens.Ordem_Producao_Msg_00002, iQtd_Itens_Inativos));

                // A romaneio with no positive load and no positive cancel quantity on any material
                // is rejected before the transaction opens.
                if (parametros.Quantidade_Itens_a_Cancelar == 0 && parametros.Quantidade_Itens_a_Carregar == 0)
                    return new MensagemInformativa_Exception("Nenhum item possui saldo especificado para Carregamento ou Cancelamento.");


                this.myConexao.Transacao_Begin();

                // The server's date is used rather than the local clock; .Date below drops the
                // time part, so both forecasts fall at midnight of that day.
                var dDate = myConexao.Pegar_Data_Servidor();

                // A fresh order is loaded by Pkey and ID on this connection, so the schedule and
                // the later Ajustar_Empenho work on current database values rather than on the
                // cached Ordem_Producao.
                var oOP = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                oOP.Pkey = this.Ordem_Producao.Pkey;
                oOP.ID   = this.Ordem_Producao.ID;
                oOP.Carregar();


                objProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                objProgramacao.Data_Previsao_Conclusao  = dDate.Date;
                objProgramacao.Data_Previsao_Inicio     = dDate.Date;
                objProgramacao.Lote_Previsto            = string.Empty;
                objProgramacao.Observacoes              = parametros.Observacoes;
                objProgramacao.Ordem_Producao           = oOP;
                objProgramacao.Quantidade               = 0;
                // For example, order number 1234 with Proximo 3 gives the sequence "1234/3".
                objProgramacao.Sequencia                = parametros.Numero_Romaneio;
                objProgramacao.Tipo_Movimento_Transf_Entrada    = null;
                objProgramacao.Tipo_Movimento_Transf_Saida      = null;
                objProgramacao.Tipo_Programacao         = clsOrdem_Producao_Programacao.eTipo.Romaneio;

                objProgramacao.Inserir();

                // Every material gets an allocation with its load quantity, even when that
                // quantity is 0.
                foreach (NovaProgramacaoRomaneio.MP oMP in parametros.Materias_Prima)
                {
                    var oAlocacao = new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    oAlocacao.Ordem_Producao_Programacao = objProgramacao;
                    oAlocacao.Ordem_Producao_Item = new clsOrdem_Producao_Item(null) { ID = oMP.GridCol_Poit_Pkey };
                    oAlocacao.Produto = new clsProduto(null) { Pkey = oMP.GridCol_Prod_Pkey };
                    oAlocacao.Saldo_Alocado = oMP.GridCol_Qtde_Carregar;

                    oAlocacao.Inserir();

                    // The cancel quantity is applied as a negative deviation. For example,
                    // cancelling 4 units calls Atualizar_Saldo_Desvio(-4).
                    oAlocacao.Atualizar_Saldo_Desvio(oMP.GridCol_Qtde_Cancelar * -1);
                }

                // Runs after all allocations exist and before the commit, so the commitment is
                // recalculated from this romaneio's loads and cancellations in the same
                // transaction.
                oOP.Ajustar_Empenho();

                myConexao.Transacao_Commit(false);

                this.ReCarregar();  // Necessário para que seja recalculado o campo Programacoes.Quantidade_Carregada_Carga do Ordem_Producao

                return null;
            }
            catch (Exception e)
            {
                myConexao.Transacao_Rollback();
                return e;
            }
        }

        /// <summary>
        /// Sums prom_qty over the order's schedules and returns 0 when there are none. A set ID,
        /// meaning anything other than Int32.MinValue, takes precedence and is matched through a
        /// join on the order table; otherwise the Pkey is used. With neither set, a
        /// CampoNaoPreenchido_Exception is returned and the out value stays 0.
        /// </summary>
        public Exception Pegar_Quantidade_Total_Programada(out Decimal dQuantidade_Programada)
        {
            dQuantidade_Programada = 0;

            try
            {
                String sSql = string.Empty;

                if (this.Ordem_Producao.ID != Int32.MinValue)
                    sSql = $"SELECT ISNULL(SUM(prom_qty),0) FROM Production_Order_Moviment INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey WHERE pror_id = {this.Ordem_Producao.ID}";
                else if (!this.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    sSql = $"SELECT ISNULL(SUM(prom_qty),0) FROM Production_Order_Moviment WHERE prom_pror_fkey = '{this.Ordem_Producao.Pkey.Replace("'", "''")}'";
                else
                    return new CampoNaoPreenchido_Exception("ID ou PKEY");

                dQuantidade_Programada = Convert.ToDecimal(myConexao.Pegar_Campo(sSql));

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns all columns of the movement types a schedule can use for raw-material transfers.
        /// Both filters require moty_movi_esto = 1 and moty_stat = 0. The picking filter adds
        /// moty_transf_picking = 1, and the other adds moty_gera_nota = 0 and moty_transf_almx = 1.
        /// The parameter is read with a default of "0", so a missing parameter selects the
        /// non-picking filter.
        /// </summary>
        public static DataSet Pegar_Tipo_Movimento_MP_WIP(ConexaoSqlClient objConexao)
        {
            string stb_tipo_movimento_mp_wip;

            // Caso utilize a Gestão de Picking de MP antes do apontamento de consumo (uso de WIP), os Tipos de Movimento da
            // Matéria Prima devem atender a esse critério, caso o Parametro 'ERP_WIP_PICKING' esteja definido para "1".
            if (clsParametro.Pegar(objConexao, "ERP_WIP_PICKING", "0").Valor == "1")
                stb_tipo_movimento_mp_wip = "SELECT * FROM Moviment_Type WHERE moty_movi_esto = 1 AND moty_stat = 0 AND moty_transf_picking = 1";
            else
                stb_tipo_movimento_mp_wip = "SELECT * FROM Moviment_Type WHERE moty_gera_nota = 0 AND moty_movi_esto = 1 AND moty_stat = 0 AND moty_transf_almx = 1";

            var dsTipo_Movimento_MP_WIP = objConexao.Carregar_DataSet(stb_tipo_movimento_mp_wip);

            return dsTipo_Movimento_MP_WIP;
        }

        /// <summary>
        /// Consulta OP que estão com o mesmo MP e almoxarifado informados e calcula o saldo de MP que ainda não teve picking compensado (A diferença entre a programação e o picking realizado)
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="objProduto">MP a ser consultado</param>
        /// <param name="objAlmoxarifado_mp">Almoxarifado de saída da MP</param>
        /// <param name="objOP_Desconsiderada">>Caso seja específicada a OP será desconsiderada na consulta, util para o cálculo de saldo no processo de alteração da quantidade da OP</param>
        /// <returns></returns>
        public static Decimal Pegar_Saldo_MP_Programado(ConexaoSqlClient objConexao, clsProduto objProduto, clsAlmoxarifado objAlmoxarifado_mp, clsOrdem_Producao objOP_Desconsiderada)
        {
            // The product key is sent as Char while the warehouse and excluded order are GUIDs. A
            // null warehouse or order is passed as DBNull instead of being omitted, so the
            // procedure always receives all three parameters. The result is the Total column of
            // the first row, or 0 when the procedure returns no rows.
            Stored_Procedure stp = new Stored_Procedure("sp_Ordem_Producao_Programacoes_Pegar_Saldo_MP_Programado");
            stp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey, false);
            if (objAlmoxarifado_mp != null)
                stp.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado_mp.Pkey), false);
            else
                stp.Adicionar_Parametro("@pror_mp_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (objOP_Desconsiderada != null) stp.Adicionar_Parametro("@excluir_pror_fkey", SqlDbType.UniqueIdentifier, new Guid(objOP_Desconsiderada.Pkey), false);
            else stp.Adicionar_Parametro("@excluir_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            objConexao.Carregar_Stored_Procedure(stp);

            if (stp.Retorno_DataSet.Tables[0].Rows.Count > 0) return Convert.ToDecimal(stp.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            else return 0;
        }
        #endregion



        #region Classes


        /// <summary>
        /// Parameter object for a regular schedule. The constructor loads the order's materials and
        /// header from a stored procedure. Atualizar_Saldo_Necessario then sets the programmed
        /// quantity, each material's need and shortfall, and the sequence. Programar consumes the
        /// result.
        /// </summary>
        public class NovaProgramacao
        {
            #region Propriedades

            /// <summary>
            /// Controle das posições no mapa de produção que face a programação gerada serão atendidos pela mesma, para qua após o carregamento da programação as mesmas sejam automaticamente marcadas como Completo.
            /// </summary>
            public List<Int32> Posicoes_Mapa { get; set; } = new List<Int32>();

            /// <summary>
            /// The private setter keeps callers from swapping the list, though they can still edit
            /// its MP entries. Programar allocates exactly the entries present when it runs.
            /// </summary>
            public List<MP>  Materias_Prima { get; private set; } = new List<MP>();
            #endregion

            #region Métodos

            /// <summary>
            /// Expects two result sets: table 0 with one row per material, and table 1 whose first
            /// row is the order header. A missing header row throws. The stock columns start at
            /// neutral values (need 0, shortfall 0, 100 percent) until Atualizar_Saldo_Necessario
            /// computes them.
            /// </summary>
            public NovaProgramacao(ConexaoSqlClient objConexao, String sPror_Pkey)
            {
                Stored_Procedure oStored = new Stored_Procedure("sp_Ordem_Producao_Programacoes_NovaProgramacao_Nova_Instancia");
                oStored.Adicionar_Parametro("@pror_fkey", SqlDbType.UniqueIdentifier, new Guid(sPror_Pkey), false);
                objConexao.Carregar_Stored_Procedure(oStored);

                this.Materias_Prima = new List<MP>();

                foreach (DataRow dr in oStored.Retorno_DataSet.Tables[0].Rows)
                {
                    var oMP = new NovaProgramacao.MP();

                    oMP.GridCol_Poit_Pkey           = dr["poit_pkey"].ToString();
                    oMP.GridCol_Prod_Pkey           = dr["poit_prod_fkey"].ToString();
                    oMP.GridCol_poit_qty_estrutura  = Convert.ToDecimal(dr["poit_qty_estrutura"]);
                    oMP.GridCol_prod_service        = Convert.ToBoolean(dr["prod_service"]);
                    oMP.GridCol_Codigo              = dr["prod_bar__code"].ToString();
                    oMP.GridCol_Descricao           = dr["prod_desc"].ToString();
                    oMP.GridCol_UN                  = dr["prod_unit"].ToString();
                    oMP.GridCol_Saldo_Necessario    = 0;
                    oMP.GridCol_Saldo_Fisico_Menos_Programado = 0;
                    oMP.GridCol_Insuficiencia       = 0;
                    oMP.GridCol_Perc_Atendimento    = 100;
                    // A material counts as active only when its trimmed prod_type is exactly "2";
                    // any other value, including empty, marks it inactive.
                    oMP.GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";

                    this.Materias_Prima.Add(oMP);
                }

                var drOP    = oStored.Retorno_DataSet.Tables[1].Rows[0];
                this.OP_Pror_Pkey               = sPror_Pkey;
                this.OP_Prod_Fkey               = drOP["pror_prod_fkey"].ToString();
                this.Item_Fabricado_Codigo      = drOP["prod_bar__code"].ToString();
                this.Item_Fabricado_Descricao   = drOP["prod_desc"].ToString();
                this.Item_Fabricado_UN          = drOP["prod_unit"].ToString();
                this.OP_pror_mp_almx_fkey       = drOP["pror_mp_almx_fkey"].ToString();
                this.OP_Qtde                    = Convert.ToDecimal(drOP["pror_qty"]);
                this.OP_Qtde_Pendente           = Convert.ToDecimal(drOP["pror_qtde_pendente"]);
                this.OP_Qtde_Programada         = Convert.ToDecimal(drOP["Qtde_Programada"]);
                // Quantity still to be scheduled. For example, an order of 100 with 30 already
                // programmed leaves 70.
                this.OP_Qtde_Programacao_Pendente = this.OP_Qtde - this.OP_Qtde_Programada;
            }

            public String       OP_Pror_Pkey                    { get; private set; }
            public String       OP_Prod_Fkey                    { get; private set; }
            public String       Item_Fabricado_Codigo           { get; private set; }
            public String       Item_Fabricado_Descricao        { get; private set; }
            public String       Item_Fabricado_UN               { get; private set; }
            public Decimal      OP_Qtde                         { get; private set; }
            public Decimal      OP_Qtde_Pendente                { get; private set; }
            public Decimal      OP_Qtde_Programada              { get; private set; }
            public Decimal      OP_Qtde_Programacao_Pendente     { get; private set; }
            public String       OP_pror_mp_almx_fkey            { get; private set; }
            public DateTime     Previsao_Inicio                 { get; set; }
            public DateTime     Previsao_Conclusao              { get; set; }
            public clsTipo_Movimento Picking_Mov_Entrada        { get; set; }
            public clsTipo_Movimento Picking_Mov_Saida          { get; set; }
            /// <summary>
            /// Set only by Atualizar_Saldo_Necessario, together with Sequencia, so both reflect the
            /// last quantity that method accepted.
            /// </summary>
            public Decimal      Quantidade_Programada           { get; private set; }
            public String       Sequencia                       { get; private set; }
            public String       Observacoes                     { get; set; }
            public clsOrdem_Producao_Programacao.eTipo Tipo     { get; set; }
            public String       Lote_Previsto                   { get; set; }
            /// <summary>
            /// Counts from the flags as last loaded; Atualizar_Situacao_Ativo_Inativo refreshes
            /// those flags from the database.
            /// </summary>
            public Int32        Quantidade_Itens_Inativos
            {
                get => this.Materias_Prima.Count(mp => !mp.GridCol_Produto_Ativo);
            }

            /// <summary>
            /// Informa a quantidade de MP's a serem empenhadas
            /// </summary>
            /// <param name="dQtde_Programada"></param>
            /// <returns></returns>
            public Exception Atualizar_Saldo_Necessario(Decimal dQtde_Programada)
            {
                // Opens its own connection from the logged-in connection string and closes it in
                // finally, so this can run from a screen without the owner's connection or
                // transaction.
                ConexaoSqlClient objConexao = null;

                try
                {                    
                    var oAlmoxarifado_mp    = new clsAlmoxarifado(null);
                    oAlmoxarifado_mp.Pkey   = this.OP_pror_mp_almx_fkey;

                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    foreach (NovaProgramacao.MP oMP in this.Materias_Prima)
                    {
                        // Need = programmed quantity × quantity per structure. For example, 10 ×
                        // 2.5 gives 25.
                        Decimal saldo_necessario    = (dQtde_Programada * oMP.GridCol_poit_qty_estrutura);
                        oMP.GridCol_Saldo_Necessario= saldo_necessario;

                        // Service products skip the stock check and are always shown as fully
                        // covered.
                        if (!oMP.GridCol_prod_service)
                        {
                            var oProduto = new clsProduto(null) { Pkey = oMP.GridCol_Prod_Pkey };
                            var oEstoque = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            oEstoque.Almoxarifado = oAlmoxarifado_mp;
                            oEstoque.Produto = oProduto;

                            // If no stock row exists, available stock is taken as zero and the
                            // whole need is a shortfall.
                            if (oEstoque.Carregar_Por_Produto())
                            {
                                // Pega a quantidade de MP programada, verificando o saldo programado para saída do produto que ainda não fora atendido com base na movimentação do Picking
                                Decimal qtd_prog = Pegar_Saldo_MP_Programado(objConexao, oProduto, oAlmoxarifado_mp, null);

                                // Available stock is physical stock minus what is already
                                // programmed and not yet picked. For example, 40 physical with 30
                                // programmed leaves 10.
                                Decimal dSaldoFisicoMenosProgramado = oEstoque.Saldo_Fisico - qtd_prog;

                                oMP.GridCol_Saldo_Fisico_Menos_Programado = dSaldoFisicoMenosProgramado;

                                Decimal dInsuficiencia = 0;
                                // The shortfall is the part of the need above what is available.
                                // With a need of 25 and 10 available it is 15, and 0 when
                                // availability meets the need.
                                if (saldo_necessario > dSaldoFisicoMenosProgramado)
                                    dInsuficiencia = saldo_necessario - dSaldoFisicoMenosProgramado;

                                oMP.GridCol_Insuficiencia = dInsuficiencia;

                                if (dInsuficiencia == 0)
                                {
                                    oMP.GridCol_Perc_Atendimento = 100;
                                }
                                else
                                {
                                    // Coverage is available ÷ need × 100, so 10 available for 25
                                    // needed gives 40. A need of 0 avoids the division and reports
                                    // 100.
                                    if (saldo_necessario > 0)
                                        oMP.GridCol_Perc_Atendimento = (dSaldoFisicoMenosProgramado / saldo_necessario) * 100;
                                    else
                                        oMP.GridCol_Perc_Atendimento = 100;
                                }
                            }
                            else
                            {
                                oMP.GridCol_Saldo_Fisico_Menos_Programado = 0;
                                // With no stock row, a positive need is entirely shortfall with 0
                                // percent coverage; a zero need stays at 100 percent.
                                oMP.GridCol_Insuficiencia = saldo_necessario > 0 ? saldo_necessario : 0;
                                oMP.GridCol_Perc_Atendimento = saldo_necessario > 0 ? 0 : 100;
                            }
                        }
                        else
                        {
                            oMP.GridCol_Saldo_Fisico_Menos_Programado   = 0;
                            oMP.GridCol_Insuficiencia                   = 0;
                            oMP.GridCol_Perc_Atendimento                = 100;
                        }
                    }

                    // The sequence uses the same temporary connection and no deviation;
                    // Quantidade_Programada is set only after it succeeds, so a failure leaves
                    // both properties at their previous values.
                    this.Sequencia = this.Pegar_Sequencia(objConexao, dQtde_Programada, 0);
                    this.Quantidade_Programada = dQtde_Programada;

                    return null;
                }
                catch (Exception e)
                {
                    return e;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }

            /// <summary>
            /// Gera a sequencia da programação utilizando como base as programações das OPs cujo item fabricado seja o mesmo da OP aberta
            /// </summary>
            /// <returns>Sequência da OP</returns>
            /// <remarks>Não utilizar o saldo de produção para o cálculo da Sequenciapois, face a quebra retornar para o montlante de produção. 
            /// No caso da sequencia da programação se utilizada haverá a tendência de sequencia fixar em 1 durante a produção que ocorra quebra.
            /// </remarks>
            public String Pegar_Sequencia(ConexaoSqlClient objConexao, Decimal dQtde_Programada, Decimal dDesvio_Total_Programado  = 0)
            {
                // Holds the WHERE fragment that finds orders sharing this order's dependency row,
                // built from its podp_seli_fkey and podp_dep_pror_fkey. It stays empty when the
                // order has no dependency row or both columns are null.
                string stb_RalleRio_Filtro = string.Empty;

                StringBuilder stb_RalleRio = new StringBuilder();
                stb_RalleRio.Append("SELECT podp_seli_fkey, podp_dep_pror_fkey ");
                stb_RalleRio.Append("FROM Production_Order_Dependency ");
                stb_RalleRio.Append("WHERE podp_pror_fkey = '" + this.OP_Pror_Pkey  + "'");
                var dsSim_Swim = objConexao.Carregar_DataSet(stb_RalleRio.ToString());
                if (dsSim_Swim.Tables[0].Rows.Count > 0)
                {
                    var drSim_Swim = dsSim_Swim.Tables[0].Rows[0];
                    // Only the first dependency row is used. A null column becomes an IS NULL test
                    // so that orders matching on the other column still group together.
                    if (!drSim_Swim["podp_seli_fkey"].Equals(DBNull.Value) ||
                        !drSim_Swim["podp_dep_pror_fkey"].Equals(DBNull.Value))
                    {
                        if (!drSim_Swim["podp_seli_fkey"].Equals(DBNull.Value))
                            stb_RalleRio_Filtro = $"podp_seli_fkey = '{drSim_Swim["podp_seli_fkey"]}' AND ";
                        else
                            stb_RalleRio_Filtro = "podp_seli_fkey IS NULL AND ";

                        if (!drSim_Swim["podp_dep_pror_fkey"].Equals(DBNull.Value))
                            stb_RalleRio_Filtro = $"{stb_RalleRio_Filtro}podp_dep_pror_fkey = '{drSim_Swim["podp_dep_pror_fkey"]}' AND ";
                        else
                            stb_RalleRio_Filtro += "podp_dep_pror_fkey IS NULL AND ";

                        // Removes the trailing " AND " (5 characters). For example, with a set
                        // podp_seli_fkey of X and a null dependency order, the result is
                        // "podp_seli_fkey = 'X' AND podp_dep_pror_fkey IS NULL".
                        stb_RalleRio_Filtro = stb_RalleRio_Filtro.Substring(0, stb_RalleRio_Filtro.Length - 5);
                    }
                }

                // Verifica se existem OPs com a mesma dependência e do mesmo produto para utilizar a programação da mesma na composição da sequencia
                var oStbOPsSim_Swim = new StringBuilder("'" + this.OP_Pror_Pkey + "'");
                // Without a dependency filter, the sequence is computed from this order alone.
                if (!stb_RalleRio_Filtro.IsNullOrWhiteSpace())
                {
                    stb_RalleRio = new StringBuilder();
                    stb_RalleRio.Append("SELECT podp_pror_fkey, ");
                    stb_RalleRio.Append("    (SELECT TOP 1 rqdd_pkey FROM RQD_Disposicao WHERE rqdd_pror_fkey = podp_pror_fkey AND ISNULL(rqdd_sequencia_retrabalho, -1) = -1) AS RQD ");
                    stb_RalleRio.Append("FROM Production_Order_Dependency ");
                    stb_RalleRio.Append("INNER JOIN Production_Order ON podp_pror_fkey = pror_pkey ");
                    stb_RalleRio.Append("WHERE podp_pror_fkey <> '" + this.OP_Pror_Pkey + "' ");
                    stb_RalleRio.Append("    AND pror_prod_fkey = '" + this.OP_Prod_Fkey?.Replace("'", "''") + "' ");
                    stb_RalleRio.Append("    AND " + stb_RalleRio_Filtro);
                    dsSim_Swim = objConexao.Carregar_DataSet(stb_RalleRio.ToString());

                    if (dsSim_Swim.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drSim_Swim in dsSim_Swim.Tables[0].Rows)
                        {
                            // An order is grouped only when the subquery found no RQD disposition
                            // for it whose rework sequence is null or -1.
                            if (drSim_Swim["RQD"].Equals(DBNull.Value))
                            {
                                oStbOPsSim_Swim.Append($", '{drSim_Swim["podp_pror_fkey"]}'");
                            }
                        }
                    }
                }

                // Both sums cover this order plus the grouped ones. The programmed sum defaults to
                // 0 when no schedules exist.
                Decimal dTotal_OPs = Convert.ToDecimal(objConexao.Pegar_Campo("SELECT SUM(pror_qty) AS Total FROM Production_Order WHERE pror_pkey IN (" + oStbOPsSim_Swim + ")"));
                Decimal dTotal_Programado = Convert.ToDecimal(objConexao.Pegar_Campo("SELECT ISNULL(SUM(prom_qty), 0) AS Total FROM Production_Order_Moviment WHERE prom_pror_fkey IN (" + oStbOPsSim_Swim + ")"));

                // Format is "first-last/total": first is already programmed + deviation + 1, last
                // is already programmed + new quantity, and total is the summed order quantity.
                // For example, 30 programmed, 20 new and a total of 100 give "31-50/100".
                String Sequencia = this.Formatar_Qtde_Sequencia(dTotal_Programado + dDesvio_Total_Programado + 1) + "-" +
                                   this.Formatar_Qtde_Sequencia(dTotal_Programado + dQtde_Programada) + "/" +
                                   this.Formatar_Qtde_Sequencia(dTotal_OPs);

                return Sequencia;
            }

            private String Formatar_Qtde_Sequencia(Decimal dQuantidade)
            {
                // Drops trailing zeros and the decimal point when not needed, for example 12.50
                // gives "12.5" and 20.00 gives "20", with up to eight decimals kept.
                return dQuantidade.ToString("0.########");
            }

            /// <summary>
            /// Re-reads each material's product type on its own connection, updates its active flag
            /// and counts the inactive ones. On any failure the count is forced to 9999, so it is
            /// nonzero even if a caller reads it after an error, and the exception is returned.
            /// </summary>
            public Exception Atualizar_Situacao_Ativo_Inativo(out Int32 iQtde_Itens_Inativos)
            {
                iQtde_Itens_Inativos = 0;

                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    foreach (NovaProgramacao.MP oMP in this.Materias_Prima)
                    {
                        // A product with no row makes Pegar_Campo's result null here, so ToString
                        // throws and the failure path runs.
                        oMP.GridCol_Produto_Ativo = objConexao.Pegar_Campo("SELECT prod_type FROM Product WHERE prod_pkey = '" + oMP.GridCol_Prod_Pkey?.Replace("'", "''") + "'").ToString().Trim() == "2";

                        if (!oMP.GridCol_Produto_Ativo) iQtde_Itens_Inativos += 1;
                    }

                    return null;
                }
                catch (Exception e)
                {
                    iQtde_Itens_Inativos = 9999;
                    return e;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }
            #endregion

            /// <summary>
            /// One row of the material grid. The key, structure and product fields come from the
            /// constructor's procedure. Need, available-minus-programmed, shortfall and coverage
            /// percentage are filled by Atualizar_Saldo_Necessario.
            /// </summary>
            public class MP
            {
                public String       GridCol_Poit_Pkey                   { get; set; }
                public String       GridCol_Prod_Pkey                   { get; set; }
                public Decimal      GridCol_poit_qty_estrutura          { get; set; }
                public bool         GridCol_prod_service                { get; set; }

                /// <summary>
                /// Starts false, so a material counts as inactive until its product type has been
                /// read.
                /// </summary>
                public bool        GridCol_Produto_Ativo                { get; set; } = false;
                public String       GridCol_Codigo                      { get; set; }
                public String       GridCol_Descricao                   { get; set; }
                public String       GridCol_UN                          { get; set; }
                public Decimal      GridCol_Saldo_Necessario            { get; set; }
                public Decimal      GridCol_Saldo_Fisico_Menos_Programado    { get; set; }
                public Decimal      GridCol_Insuficiencia               { get; set; }
                public Decimal      GridCol_Perc_Atendimento            { get; set; }
            }
        }

        /// <summary>
        /// Parameter object for a romaneio schedule. Its materials carry per-item totals and the
        /// quantities to load and cancel as read from a stored procedure. The romaneio number joins
        /// the order's document number with the next romaneio counter.
        /// </summary>
        public class NovaProgramacaoRomaneio
        {
            #region Propriedades

            public String Ordem_Producao { get; set; } = String.Empty;

            /// <summary>
            /// Int32.MinValue marks "not loaded"; the constructor replaces it with the procedure's
            /// Proximo value.
            /// </summary>
            public Int32 Proximo { get; set; } = Int32.MinValue;

            /// <summary>
            /// Computed on each read from the two properties above, so it follows any later change
            /// to either.
            /// </summary>
            public String Numero_Romaneio { get => string.Format("{0}/{1}", Ordem_Producao, Proximo); }

            public String Observacoes { get; set; } = String.Empty;

            public List<MP> Materias_Prima { get; private set; } = new List<MP>();

            public Int32 Quantidade_Itens_Inativos
            {
                get => this.Materias_Prima.Count(mp => !mp.GridCol_Produto_Ativo);
            }

            /// <summary>
            /// These counts use strictly positive quantities, so a zero or negative load or cancel
            /// value does not count as work for Programar_Por_Romaneio's empty check.
            /// </summary>
            public Int32 Quantidade_Itens_a_Cancelar
            {
                get => this.Materias_Prima.Count(mp => mp.GridCol_Qtde_Cancelar > 0);
            }

            public Int32 Quantidade_Itens_a_Carregar
            {
                get => this.Materias_Prima.Count(mp => mp.GridCol_Qtde_Carregar > 0);
            }

            public Int32 Quantidade_Itens_Pendente
            {
                get => this.Materias_Prima.Count(mp => mp.GridCol_Qtde_Pendente > 0);
            }
            #endregion

            #region Métodos

            /// <summary>
            /// Expects two result sets: table 0 with one row per material including the suggested
            /// Carregar and Cancelar amounts, and table 1 whose first row gives the order's
            /// document number and the next romaneio counter. A missing header row throws.
            /// </summary>
            public NovaProgramacaoRomaneio(ConexaoSqlClient objConexao, String sPror_Pkey)
            {
                Stored_Procedure oStored = new Stored_Procedure("sp_Ordem_Producao_Programacoes_NovaProgramacaoRomaneio_Nova_Instancia");
                oStored.Adicionar_Parametro("@pror_fkey", SqlDbType.UniqueIdentifier, new Guid(sPror_Pkey), false);
                objConexao.Carregar_Stored_Procedure(oStored);

                this.Materias_Prima = new List<MP>();

                foreach (DataRow dr in oStored.Retorno_DataSet.Tables[0].Rows)
                {
                    var oMP = new NovaProgramacaoRomaneio.MP();

                    oMP.GridCol_Codigo = dr["prod_bar__code"].ToString();
                    oMP.GridCol_Descricao = dr["prod_desc"].ToString();
                    oMP.GridCol_UN = dr["prod_unit"].ToString();
                    oMP.GridCol_Qtde_Total = Convert.ToDecimal(dr["Qtde_Total"]);
                    oMP.GridCol_Qtde_Carregada = Convert.ToDecimal(dr["Qtde_Carregada"]);
                    oMP.GridCol_Qtde_Cancelada = Convert.ToDecimal(dr["Qtde_Cancelada"]);
                    oMP.GridCol_Qtde_Pendente = Convert.ToDecimal(dr["Qtde_Pendente"]);
                    oMP.GridCol_Qtde_Carregar = Convert.ToDecimal(dr["Carregar"]);
                    oMP.GridCol_Qtde_Cancelar = Convert.ToDecimal(dr["Cancelar"]);
                    oMP.GridCol_Poit_Pkey = dr["poit_pkey"].ToString();
                    oMP.GridCol_Prod_Pkey = dr["poit_prod_fkey"].ToString();
                    oMP.GridCol_poit_qty_estrutura = Convert.ToDecimal(dr["poit_qty_estrutura"]);
                    oMP.GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";

                    this.Materias_Prima.Add(oMP);
                }

                var drOP = oStored.Retorno_DataSet.Tables[1].Rows[0];
                this.Ordem_Producao = drOP["pror_docu_numb"].ToString();
                this.Proximo = Convert.ToInt32(drOP["Proximo"]);
            }

            /// <summary>
            /// Works like NovaProgramacao's version, including the 9999 count on failure. When
            /// Apenas_Itens_a_Carregar is true, materials with a load quantity of exactly 0 are
            /// skipped, neither re-read nor counted.
            /// </summary>
            public Exception Atualizar_Situacao_Ativo_Inativo(out Int32 iQtde_Itens_Inativos, bool Apenas_Itens_a_Carregar = false)
            {
                iQtde_Itens_Inativos = 0;

                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    foreach (NovaProgramacaoRomaneio.MP oMP in this.Materias_Prima)
                    {
                        if (Apenas_Itens_a_Carregar && oMP.GridCol_Qtde_Carregar == 0)
                            continue;

                        oMP.GridCol_Produto_Ativo = objConexao.Pegar_Campo("SELECT prod_type FROM Product WHERE prod_pkey = '" + oMP.GridCol_Prod_Pkey?.Replace("'", "''") + "'").ToString().Trim() == "2";

                        if (!oMP.GridCol_Produto_Ativo) iQtde_Itens_Inativos += 1;
                    }

                    return null;
                }
                catch (Exception e)
                {
                    iQtde_Itens_Inativos = 9999;
                    return e;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }

            #endregion

            /// <summary>
            /// One row of the romaneio grid. The total, loaded, cancelled and pending columns come
            /// from the procedure. The load and cancel columns are what Programar_Por_Romaneio
            /// saves as allocation and negative deviation.
            /// </summary>
            public class MP
            {
                public String GridCol_Codigo { get; set; }
                public String GridCol_Descricao { get; set; }
                public String GridCol_UN { get; set; }
                public Decimal GridCol_Qtde_Total { get; set; }
                public Decimal GridCol_Qtde_Carregada { get; set; }
                public Decimal GridCol_Qtde_Cancelada { get; set; }
                public Decimal GridCol_Qtde_Pendente { get; set; }
                public Decimal GridCol_Qtde_Carregar { get; set; }
                public Decimal GridCol_Qtde_Cancelar { get; set; }

                public String GridCol_Poit_Pkey { get; set; }
                public String GridCol_Prod_Pkey { get; set; }
                public Decimal GridCol_poit_qty_estrutura { get; set; }

                public bool GridCol_Produto_Ativo { get; set; } = false;
            }
        }

        #endregion
    }
}
