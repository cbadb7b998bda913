/*
 * Business operations on one sales order item: changing its position and recording an extension of
 * its delivery date. The three-argument constructor copies only Pkey and ID into a new
 * clsPedido_Venda_Item on the shared connection. Carregar either loads that object or swaps in a
 * caller's object. Both operations run stored procedures with the item's keys and return null on
 * success or the caught Exception. Registrar_Prorrogacao wraps its work in a transaction and can
 * also create a follow-up event with a reminder.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Text;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Venda_Item : ClasseBaseConexao
    {
        /// <summary>
        /// Set by the three-argument constructor or by Carregar(clsPedido_Venda_Item). The
        /// two-argument constructor leaves it null, so one of those must run before any other
        /// method.
        /// </summary>
        private clsPedido_Venda_Item myItem;

        #region "Contrutores"

        public Pedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao, clsPedido_Venda_Item objPedido_Venda_Item) : base (objSessao, objConexao) 
        {
            // Only the two keys are taken from the passed object; its other fields are not used.
            myItem = new clsPedido_Venda_Item(objSessao, objConexao);
            myItem.Pkey = objPedido_Venda_Item.Pkey;
            myItem.ID = objPedido_Venda_Item.ID;
        }

        public Pedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion _____________________________________________

        /// <summary>
        /// Unlike the other methods, this one lets errors from clsPedido_Venda_Item.Carregar
        /// propagate to the caller instead of returning them.
        /// </summary>
        public void Carregar()
        {
            myItem.Carregar();

            var produto = myItem.Produto;

            var unidadeMedida = myItem.Produto.Unidade_Medida;
        }

        /// <summary>
        /// Keeps a reference to the caller's object rather than a copy.
        /// </summary>
        public void Carregar(clsPedido_Venda_Item objPedido_Venda_Item)
        {
            myItem = objPedido_Venda_Item;
        }

        /// <summary>
        /// Input for Registrar_Prorrogacao. Both dates default to the moment the instance is
        /// created.
        /// </summary>
        public class ProrrogacaoParams
        {
            public DateTime Data_Emissao { get; set; } = DateTime.Now;
            public DateTime Data_Entrega { get; set; } = DateTime.Now;
            public string Motivo { get; set; } = String.Empty;
            public string Observacoes { get; set; } = string.Empty;
            public bool Gerar_Evento_FollowUp { get; set; } = false;
            public bool Atualizar_Pedido_Venda { get; set; } = false;
        }

        /// <summary>
        /// Validation runs before the try, so an invalid position returns
        /// ParametroInvalido_Exception without touching the database.
        /// </summary>
        public Exception Alterar_Posicao(clsPosicao_Item_Pedido_Venda Nova_Posicao, string Observacoes = "")
        {
            
            if(Nova_Posicao == null || Nova_Posicao.ID.IsNullOrWhiteSpace())
                return new ParametroInvalido_Exception("Nova_Posicao: NULL ou ID Inválido");

            try
            {
                Stored_Procedure stpd = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Alterar_Posicao");

                // Guid.Parse throws FormatException when Pkey is not a GUID, for example when it
                // is empty, and the catch returns that exception.
                stpd.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myItem.Pkey));
                stpd.Adicionar_Parametro("@selip_id", SqlDbType.Int, Nova_Posicao.ID);
                stpd.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                stpd.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, Observacoes);                         

                // Runs without an explicit transaction, unlike Registrar_Prorrogacao.
                myConexao.Executar_Stored_Procedure(stpd);

                return null;
            }
            catch (Exception Ex)
            {
                return Ex;
            }
            
        }


        /// <summary>
        /// Records a delivery-date extension for the item by its ID and, when requested, a
        /// follow-up event. All writes share one transaction on myConexao, and a null Parametros
        /// returns before any database work.
        /// </summary>
        public Exception Registrar_Prorrogacao(ProrrogacaoParams Parametros)
        {
            if (Parametros == null)
                return new ParametroInvalido_Exception("Parâmetros Inválidos");

            try
            {
                Stored_Procedure stpd = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Registrar_Prorrogacao");

                stpd.Adicionar_Parametro("@seli_id", SqlDbType.Int, myItem.ID);
                stpd.Adicionar_Parametro("@soip_regi_date", SqlDbType.DateTime, Parametros.Data_Emissao);  
                stpd.Adicionar_Parametro("@seli_deli_date", SqlDbType.DateTime, Parametros.Data_Entrega);
                stpd.Adicionar_Parametro("@Atualizar_PV", SqlDbType.Bit, Parametros.Atualizar_Pedido_Venda);
                stpd.Adicionar_Parametro("@soip_reason", SqlDbType.VarChar, Parametros.Motivo);
                stpd.Adicionar_Parametro("@soip_memo", SqlDbType.VarChar, Parametros.Observacoes);
                stpd.Adicionar_Parametro("@soip_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);                        

                // The transaction starts only after the parameters are built. The extension, the
                // optional event, its participant and its reminder, all on myConexao, are
                // therefore committed or rolled back together.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(stpd);

                if(Parametros.Gerar_Evento_FollowUp)
                {
                    // Server time, not local time, is used for the message text, the event dates
                    // and the reminder.
                    var AgoraServidor = myConexao.Pegar_Data_Servidor();

                    stpd = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Registrar_Prorrogacao_Pegar_Item");
                    stpd.Adicionar_Parametro("@seli_id", SqlDbType.Int, myItem.ID);
                    myConexao.Carregar_Stored_Procedure(stpd);

                    // When the lookup returns no row, no event is created and the transaction
                    // still commits.
                    if(stpd.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        var drItem = stpd.Retorno_DataSet.Tables[0].Rows[0];

                        StringBuilder sbAnotaoces = new StringBuilder();

                        sbAnotaoces.AppendLine(string.Format("O item [{0}] - [{1}] foi prorrogado às {2} por {3} conforme especificação abaixo:", 
                                                             drItem["seli_prod_bar__code"], 
                                                             drItem["seli_prod_desc"], 
                                                             AgoraServidor,
                                                             GlobalUtil.Logon.Usuario_Logado.Nome_Login));

                        sbAnotaoces.AppendLine(string.Format("Emissão............: {0}", Parametros.Data_Emissao.Date));
                        sbAnotaoces.AppendLine("Motivo.............: " + Parametros.Motivo);
                        sbAnotaoces.AppendLine(string.Format("Prorrogado Para....: {0}", Parametros.Data_Entrega.Date));
                        sbAnotaoces.AppendLine("Observações........: " + Parametros.Observacoes);
                        sbAnotaoces.AppendLine();
                        sbAnotaoces.Append("** MENSAGEM GERADA AUTOMATICAMENTE PELO SISTEMA **");

                        var objEvento = new clsEvento_FollowUp(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                        objEvento.Pedido_Venda = new clsPedido_Venda { Pkey = drItem["seli_selo_fkey"].ToString() };
                        // The event spans the whole server day. For a server time of 14:30, it
                        // starts at midnight of that day and ends at midnight of the next.
                        objEvento.Data_Hora_Inicio = AgoraServidor.Date;
                        objEvento.Data_Hora_Termino = AgoraServidor.AddDays(1).Date;
                        objEvento.Assunto = string.Format("VALNOTRA 6.0 ATMOS: ATENÇÃO! O item {0} - {1} foi prorrogado!", 
                                                          drItem["seli_prod_bar__code"], 
                                                          drItem["seli_prod_desc"]);
                        objEvento.Local = string.Empty;
                        objEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Alta;
                        objEvento.Evento_Particular = true;
                        objEvento.Evento_Pessoal = false;
                        objEvento.Anotacoes = sbAnotaoces.ToString();
                        objEvento.Categoria = null;
                        objEvento.Evento_Conluido = false;
                        objEvento.Evento_Gera_Ocupacao = false;
                        objEvento.Anotacao_HTML = false;
                        objEvento.Arquivo_Morto = false;
                        objEvento.Proprietario = GlobalUtil.Logon.Usuario_Interno_Sistema;
                        objEvento.Valor = 0;

                        // The responsible employee comes from selo_adm_empl_fkey when it is not
                        // NULL. Otherwise it comes from Criacao_Empl_Pkey, and the
                        // Alteracao_Empl_Pkey employee is added as a participant when the two
                        // differ.
                        if(!drItem["selo_adm_empl_fkey"].Equals(DBNull.Value))
                        {
                            objEvento.Responsavel = new clsFuncionario
                            { ID = drItem["selo_adm_empl_fkey"].ToString()};
                            // In both branches Salvar runs before any participant or reminder is
                            // added.
                            objEvento.Salvar();
                        }
                        else
                        {
                            objEvento.Responsavel = new clsFuncionario { ID = drItem["Criacao_Empl_Pkey"].ToString() };
                            objEvento.Salvar();

                            if (drItem["Alteracao_Empl_Pkey"].ToString() != drItem["Criacao_Empl_Pkey"].ToString())
                            {
                                objEvento.Adicionar_Participante(new clsFuncionario
                                                                                  {
                                                                                      ID = drItem["Alteracao_Empl_Pkey"].ToString(),
                                                                                      Email_Comercial = drItem["empl_email_comercial"].ToString()
                                                                                  });
                            }
                        }

                        // Added for every created event, whichever branch chose the responsible
                        // employee.
                        objEvento.Adicionar_Lembrete(AgoraServidor, 0, false);
                    }
                }

                // permanecer_em_transacao: false ends the transaction with this commit.
                myConexao.Transacao_Commit(permanecer_em_transacao: false);

                return null;
            }
            catch (Exception Ex)
            {
                // Any failure after Transacao_Begin undoes the extension and the event, and the
                // exception is then returned.
                myConexao.Transacao_Rollback();
                return Ex;
            }
            
        }
    }
}
