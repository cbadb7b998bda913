/*
 * Checks a quote (Orcamento) or order (Pedido) header against customer, movement-type, user and
 * freight rules, and collects each broken rule as a restriction item. Carregar must run first. It
 * copies the header fields, choosing the sebu_ or selo_ column prefix by document type, plus the
 * joined customer, customer-type, freight-type and carrier-policy columns from one DataRow into
 * properties. Validar then reads those properties, system parameters and database counts, and
 * appends one clsRestricoes_Item per failed rule to the caller's list. Items marked tipoAviso
 * carry a Diretiva name, while tipoWarning items carry only a description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Instances are filled by Carregar and checked by Validar. The myString_Conexao and mySessao
    /// members that Validar uses are inherited from ClasseBaseNegocios.
    /// </summary>
    class Orcamento_Pedido_Validacoes : ClasseBaseNegocios
    {
        /// <summary>
        /// Selects which column prefix Carregar reads and which checks Validar runs. An instance
        /// stays Desconhecido until Carregar is called, and Desconhecido matches no type-specific
        /// check.
        /// </summary>
        public enum eTipoDoc
        {
            Desconhecido,
            Orcamento,
            Pedido
        }

        public eTipoDoc Tipo_Documento { get; set; } = eTipoDoc.Desconhecido;


        public string Sebu_Pkey { get; set; }
        public string Numero { get; set; }

        public string Cust_Pkey { get; set; }
        public string Cust_Status { get; set; }
        public string Cust_Status_Desc { get; set; }
        public string Cust_Cuty_Fkey { get; set; }
        public string Moty_Pkey { get; set; }
        public string Carr_Pkey { get; set; }
        public string Cana_Pkey { get; set; }
        public string Referencia_Cliente { get; set; }
        public string Tipo_Frete { get; set; }
        /// <summary>
        /// Both flags start false and change only when the row holds a non-null value. A customer
        /// type whose flags are NULL is therefore treated as not allowed for either document kind.
        /// </summary>
        public bool Cuty_Orcamento { get; set; } = false;
        public bool Cuty_Pedido { get; set; } = false;

        /// <summary>
        /// These freight-type and carrier-policy values come from unprefixed columns of the same
        /// row, whatever the document type.
        /// </summary>
        public bool stfrt_uso_restrito_pv { get; set; } = false;
        public string stfrt_nome { get; set; }
        public string ptran_id { get; set; }
        public bool ptran_transp_redesp_obrigatoria { get; set; } = false;
        public string Redespacho_carr_fkey { get; set; }

        public
            Orcamento_Pedido_Validacoes(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {

        }


        /// <summary>
        /// Reads every column by name, so the row must contain the prefixed document columns for
        /// the given type plus all the unprefixed customer, customer-type, freight and
        /// carrier-policy columns, or the DataRow indexer throws. A NULL column becomes an empty
        /// string through DBNull.ToString, and the blank checks in Validar then treat it as not
        /// filled.
        /// </summary>
        public void Carregar(eTipoDoc tipo, DataRow dr)
        {
            Tipo_Documento = tipo;

            // With Desconhecido neither branch runs, so these properties keep whatever values they
            // held before.
            if (tipo == eTipoDoc.Orcamento)
            {
                // The customer key is the only value here left untrimmed; it is used only inside
                // SQL literals in Validar.
                Cust_Pkey = dr["sebu_cust_fkey"].ToString();
                Numero = dr["sebu_docu_numb"].ToString().Trim();

                Moty_Pkey = dr["sebu_moty_fkey"].ToString().Trim();
                Carr_Pkey = dr["sebu_carr_fkey"].ToString().Trim();
                Cana_Pkey = dr["sebu_cana_fkey"].ToString().Trim();
                Referencia_Cliente = dr["sebu_orca_refe"].ToString().Trim();
                Tipo_Frete = dr["sebu_carr_paid"].ToString().Trim();
                ptran_id = dr["sebu_ptran_id"].ToString().Trim();
                Redespacho_carr_fkey = dr["sebu_redespacho_carr_fkey"].ToString().Trim();
            }
            else if (tipo == eTipoDoc.Pedido)
            {
                Cust_Pkey = dr["selo_cust_fkey"].ToString();
                Numero = dr["selo_docu_numb"].ToString().Trim();

                Moty_Pkey = dr["selo_moty_fkey"].ToString().Trim();
                Carr_Pkey = dr["selo_carr_fkey"].ToString().Trim();
                Cana_Pkey = dr["selo_cana_fkey"].ToString().Trim();
                Referencia_Cliente = dr["selo_pedi_refe"].ToString().Trim();
                Tipo_Frete = dr["selo_carr_paid"].ToString().Trim();
                ptran_id = dr["selo_ptran_id"].ToString().Trim();
                Redespacho_carr_fkey = dr["selo_redespacho_carr_fkey"].ToString().Trim();
            }

            Cust_Status = dr["cust_status"].ToString().Trim();
            Cust_Status_Desc = dr["cust_status_desc"].ToString().Trim();
            Cust_Cuty_Fkey = dr["cust_cuty_fkey"].ToString().Trim();

            // A DBNull value leaves the property at its current value, which is false on a new
            // instance.
            if (!dr["cuty_pedido"].Equals(DBNull.Value))
                Cuty_Pedido = Convert.ToBoolean(dr["cuty_pedido"]);
            if (!dr["cuty_orcamento"].Equals(DBNull.Value))
                Cuty_Orcamento = Convert.ToBoolean(dr["cuty_orcamento"]);

            if (!dr["stfrt_uso_restrito_pv"].Equals(DBNull.Value))
                stfrt_uso_restrito_pv = Convert.ToBoolean(dr["stfrt_uso_restrito_pv"]);

            stfrt_nome = dr["stfrt_nome"].ToString().Trim();

            if (!dr["ptran_transp_redesp_obrigatoria"].Equals(DBNull.Value))
                ptran_transp_redesp_obrigatoria = Convert.ToBoolean(dr["ptran_transp_redesp_obrigatoria"]);
        }


        /// <summary>
        /// Runs every check that applies to Tipo_Documento and appends an item to restricoes for
        /// each failure, without clearing items already in the list. Returns null when all checks
        /// ran, or else the caught exception; items added before that failure stay in the list.
        /// When objConexao is null it opens its own connection from myString_Conexao and closes it
        /// in finally, while a connection passed in is left open for the caller.
        /// </summary>
        public Exception Validar(ref List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
        {
            // Records that this method created the connection, so finally closes only a connection
            // it owns.
            bool bMinhaConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(myString_Conexao);
                    bMinhaConexao = true;
                }

                //Verificar Status do Cliente
                var parametroOrcamento = clsParametro.Pegar(objConexao, "ERP_SEBU_PERMITE_CLI_INATIVO", "").Valor.ToString().Trim();
                // Orders are always checked, and quotes are skipped only when
                // ERP_SEBU_PERMITE_CLI_INATIVO, read just above, is exactly "1" after trimming.
                // Any customer status other than "2" then adds a tipoAviso item showing
                // Cust_Status_Desc. Example: status "3" on a quote with the parameter "1" adds
                // nothing, while the same customer on an order adds the item.
                if ((Tipo_Documento == eTipoDoc.Pedido) ||
                    (Tipo_Documento == eTipoDoc.Orcamento && parametroOrcamento != "1"))
                {
                    if (Cust_Status != "2")
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoAviso;
                        restricao.Diretiva = "LIBERA VENDA CLIENTE BLOQUEADO";
                        restricao.Descricao = Numero + " | O Cliente selecionado encontra-se com status: " + Cust_Status_Desc + ".";
                        restricoes.Add(restricao);
                    }
                }

                //Verificar se o Tipo de Movimento é permitido para o Cliente
                if (Tipo_Documento == eTipoDoc.Pedido)
                {
                    //Customer_Moviment_Type
                    //Verificar se o Cliente contem intervalos não permitidos
                    string sql = "SELECT COUNT(0) FROM Customer_Moviment_Type WHERE cutm_cust_fkey = '" + Escapar_Sql(Cust_Pkey) + "'";
                    // The first count only tells whether the customer has any
                    // Customer_Moviment_Type rows; a customer with none skips the second query. A
                    // count beyond Int16 range makes Convert.ToInt16 throw, and the catch returns
                    // that exception.
                    if (Convert.ToInt16(objConexao.Pegar_Campo(sql)) > 0)
                    {
                        sql = "SELECT COUNT(0) FROM Customer_Moviment_Type WHERE cutm_cust_fkey = '" + Escapar_Sql(Cust_Pkey) + "' AND cutm_moty_fkey = '" + Escapar_Sql(Moty_Pkey) + "'";
                        // A matching row means the order's movement type is listed for this
                        // customer, and that raises the item. Example: with rows for types A and
                        // B, an order using B is flagged and one using C is not.
                        if (Convert.ToInt16(objConexao.Pegar_Campo(sql)) > 0)
                        {
                            //Cliente contem intervalos de movimentos invalidos
                            clsRestricoes_Item restricao = new clsRestricoes_Item();
                            restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoAviso;
                            restricao.Diretiva = "LIBERA VENDA MOVIMENTO NÃO PERMITIDO";
                            restricao.Descricao = Numero + " | O Tipo de Movimento utilizado não é permitido para este cliente.";
                            restricoes.Add(restricao);
                        }
                    }
                }


                //Moviment_Type_User 
                if (Tipo_Documento == eTipoDoc.Pedido)
                {
                    //Verificar se o Usuário não possui o Movimento para faturar
                    string sql = "SELECT COUNT(0) AS Total FROM Moviment_Type_User WHERE mtyu_moty_fkey = '" + Escapar_Sql(Moty_Pkey) + "' " +
                                 "AND mtyu_pedido = 1";
                    // Movement types with no per-user order entries are open to everyone; when
                    // entries exist, a warning is raised if the current user has none, so the table
                    // lists allowed users.
                    if (Convert.ToInt16(objConexao.Pegar_Campo(sql)) > 0)
                    {
                        // The current user's ID is converted to text and escaped like the other
                        // keys before it is placed in the literal.
                        sql = "SELECT COUNT(0) AS Total FROM Moviment_Type_User WHERE mtyu_moty_fkey = '" + Escapar_Sql(Moty_Pkey) + "' " +
                              "AND mtyu_pedido = 1 " +
                              "AND mtyu_cuse_fkey = '" + Escapar_Sql(Convert.ToString(mySessao.Usuario.ID)) + "'";
                        if (Convert.ToInt16(objConexao.Pegar_Campo(sql)) == 0)
                        {
                            clsRestricoes_Item restricao = new clsRestricoes_Item();
                            restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoAviso;
                            restricao.Diretiva = "LIBERA VENDA MOVIMENTO NÃO PERMITIDO";
                            restricao.Descricao = Numero + " | O Tipo de Movimento utilizado não é permitido para este usuário [" + mySessao.Usuario.Nome + "].";
                            restricoes.Add(restricao);
                        }
                    }
                }


                //Verificar se Transportadora e Obrigatória
                if (Tipo_Documento == eTipoDoc.Pedido)
                {
                    var parametroTransp = clsParametro.Pegar(objConexao, "SELLER_CARRIER_NOT_OPTIONAL", "").Valor.ToString().Trim();
                    // Only the exact trimmed value "1" makes the carrier mandatory; any other
                    // value, including empty, disables the check. The channel and
                    // customer-reference checks below follow the same rule, with separate
                    // parameters for quotes and orders.
                    if (parametroTransp == "1" && Carr_Pkey.IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                        restricao.Descricao = Numero + " | Transportadora no Pedido é obrigatória.";
                        restricoes.Add(restricao);
                    }
                }

                if (Tipo_Documento == eTipoDoc.Orcamento)
                {
                    var parametro = clsParametro.Pegar(objConexao, "ERP_VENDAS_ORC_CANAL_OBRG", "").Valor.ToString().Trim();
                    if (parametro == "1" && Cana_Pkey.IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                        restricao.Descricao = Numero + " | Canal de Relacionamento no Orçamento é obrigatório.";
                        restricoes.Add(restricao);
                    }
                }
                else if (Tipo_Documento == eTipoDoc.Pedido)
                {
                    var parametro = clsParametro.Pegar(objConexao, "ERP_VENDAS_PV_CANAL_OBRG", "").Valor.ToString().Trim();
                    if (parametro == "1" && Cana_Pkey.IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                        restricao.Descricao = Numero + " | Canal de Relacionamento no Pedido é obrigatório.";
                        restricoes.Add(restricao);
                    }
                }

                if (Tipo_Documento == eTipoDoc.Orcamento)
                {
                    var parametro = clsParametro.Pegar(objConexao, "ERP_VENDAS_ORC_REFCLI_OBRG", "").Valor.ToString().Trim();
                    if (parametro == "1" && Referencia_Cliente.IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                        restricao.Descricao = Numero + " | Referência do Cliente no Orçamento é obrigatório.";
                        restricoes.Add(restricao);
                    }
                }
                else if (Tipo_Documento == eTipoDoc.Pedido)
                {
                    var parametro = clsParametro.Pegar(objConexao, "ERP_VENDAS_PV_REFCLI_OBRG", "").Valor.ToString().Trim();
                    if (parametro == "1" && Referencia_Cliente.IsNullOrWhiteSpace())
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                        restricao.Descricao = Numero + " | Referência do Cliente no Pedido é obrigatório.";
                        restricoes.Add(restricao);
                    }
                }

                // A customer with no customer type passes. Otherwise the type must allow the
                // document kind through its cuty_orcamento or cuty_pedido flag.
                if (Tipo_Documento == eTipoDoc.Orcamento)
                {
                    if (!Cust_Cuty_Fkey.IsNullOrWhiteSpace() && !Cuty_Orcamento)
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                        restricao.Descricao = Numero + " | O cliente está classificado com um Tipo de Cliente que não pode ser utilizado em Orçamento.";
                        restricoes.Add(restricao);
                    }
                }
                else if (Tipo_Documento == eTipoDoc.Pedido)
                {
                    if (!Cust_Cuty_Fkey.IsNullOrWhiteSpace() && !Cuty_Pedido)
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                        restricao.Descricao = Numero + " | O cliente está classificado com um Tipo de Cliente que não pode ser utilizado em Pedidos de Venda.";
                        restricoes.Add(restricao);
                    }
                }

                // Only orders with a freight type set are checked. A freight type with
                // stfrt_uso_restrito_pv raises a tipoAviso item carrying the
                // DRTV_LIBERAR_RESTRICAO_TIPO_FRETE directive.
                if (Tipo_Documento == eTipoDoc.Pedido && !Tipo_Frete.IsNullOrWhiteSpace())
                {
                    if (stfrt_uso_restrito_pv)
                    {
                        clsRestricoes_Item restricao = new clsRestricoes_Item();
                        restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoAviso;
                        restricao.Diretiva = "DRTV_LIBERAR_RESTRICAO_TIPO_FRETE";
                        restricao.Descricao = Numero + " | O Tipo de Frete selecionado [" + stfrt_nome + "] requer autorização de uso no Pedido de Venda.";
                        restricoes.Add(restricao);
                    }
                }

                // Runs for either document type. When ptran_id is set and
                // ptran_transp_redesp_obrigatoria is true, an empty Redespacho_carr_fkey adds a
                // warning.
                if (!ptran_id.IsNullOrWhiteSpace() && (ptran_transp_redesp_obrigatoria && Redespacho_carr_fkey.IsNullOrWhiteSpace()))
                {
                    clsRestricoes_Item restricao = new clsRestricoes_Item();
                    restricao.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.tipoWarning;
                    restricao.Descricao = Numero + " | A transportadora de redespacho é obrigatória no Pedido de Venda.";
                    restricoes.Add(restricao);
                }

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Closes only a connection this method opened, and only while it is still open.
                if (bMinhaConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the surrounding SQL string literal;
        /// for example, A'B becomes A''B. Null passes through as null, which concatenation turns
        /// into an empty literal.
        /// </summary>
        private static string Escapar_Sql(string valor)
        {
            return valor?.Replace("'", "''");
        }
    }
}
