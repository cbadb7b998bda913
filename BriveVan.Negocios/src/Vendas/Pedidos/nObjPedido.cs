/*
 * Wraps sales-order items for operations that run stored procedures on a connection and session
 * supplied by the caller. Pedido_Venda_Item holds one clsPedido_Venda_Item; it can change the
 * item's position or record a postponement, optionally creating a follow-up event inside the same
 * transaction. Pedido_Venda_Itens loads every item of an order into a list, building and loading
 * one Pedido_Venda_Item per row, and raises PropertyChanged once the list is filled. These
 * operations return the exception instead of throwing it, and return null on success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Venda_Item : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Stays null after the two-argument constructor until Carregar(clsPedido_Venda_Item)
        /// assigns it, and the other members dereference it.
        /// </summary>
        private clsPedido_Venda_Item myItem;
        public Pedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao, clsPedido_Venda_Item objPedido_Venda_Item)
            : base(objSessao, objConexao)
        {
            // Builds a new object bound to this session and connection, copying only Pkey and ID
            // from the argument. The rest of its data comes later from Carregar().
            myItem = new clsPedido_Venda_Item(objSessao, objConexao);
            myItem.Pkey = objPedido_Venda_Item.Pkey;
            myItem.ID = objPedido_Venda_Item.ID;

        }
        public Pedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }
        public void Carregar()
        {
            myItem.Carregar();
            // The values are discarded. These reads only run the getters of Produto and its
            // Unidade_Medida after the item itself has been loaded.
            _ = myItem.Produto;
            _ = myItem.Produto.Unidade_Medida;
        }
        public void Carregar(clsPedido_Venda_Item objPedido_Venda_Item)
        {
            // Adopts the given object as the wrapped item without loading anything, unlike
            // Carregar().
            myItem = objPedido_Venda_Item;
        }

        public class ProrrogacaoParams
        {
            public DateTime Data_Emissao { get; set; } = DateTime.Now;
            public DateTime Data_Entrega { get; set; } = DateTime.Now;
            public int Tipo { get; set; } = 0;
            public string Motivo { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;
            public bool Gerar_Evento_FollowUp { get; set; } = false;
            public bool Atualizar_Pedido_Venda { get; set; } = false;
        }

        /// <summary>
        /// Requires a non-null position with a non-blank ID; otherwise it returns
        /// ParametroInvalido_Exception without touching the database. myItem.Pkey must parse as a
        /// Guid. A parse failure, like any database error, is caught and returned. No transaction
        /// is opened here.
        /// </summary>
        public Exception Alterar_Posicao(clsPosicao_Item_Pedido_Venda Nova_Posicao, string Observacoes = "")
        {
            if (Nova_Posicao == null || Nova_Posicao.ID.IsNullOrWhiteSpace())
                return new ParametroInvalido_Exception("Nova_Posicao: NULL ou ID Inválido");

            try
            {
                Stored_Procedure Stored_Procedure = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Alterar_Posicao");

                Stored_Procedure.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myItem.Pkey));
                Stored_Procedure.Adicionar_Parametro("@selip_id", SqlDbType.Int, Nova_Posicao.ID);
                Stored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                Stored_Procedure.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, Observacoes);

                // Executa a Stored Procedure
                myConexao.Executar_Stored_Procedure(Stored_Procedure);

                return null;
            }
            catch(Exception E)
            {
                return E;
            }
        }

        /// <summary>
        /// Records a postponement and, when Gerar_Evento_FollowUp is true, a follow-up event, all
        /// in one transaction. Any exception triggers a rollback and is returned.
        /// </summary>
        public Exception Registrar_Prorrogacao(ProrrogacaoParams Parametros)
        {
            if(Parametros == null)
                return new ParametroInvalido_Exception("Parâmetros Inválidos");

            try
            {
                // Parâmetros
                Stored_Procedure Stored_Procedure = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Registrar_Prorrogacao");

                Stored_Procedure.Adicionar_Parametro("@seli_id", SqlDbType.Int, myItem.ID);
                Stored_Procedure.Adicionar_Parametro("@soip_regi_date", SqlDbType.DateTime, Parametros.Data_Emissao);
                Stored_Procedure.Adicionar_Parametro("@seli_deli_date", SqlDbType.DateTime, Parametros.Data_Entrega);
                Stored_Procedure.Adicionar_Parametro("@Atualizar_PV", SqlDbType.Bit, Parametros.Atualizar_Pedido_Venda);
                Stored_Procedure.Adicionar_Parametro("@soip_reason", SqlDbType.VarChar, Parametros.Motivo);
                Stored_Procedure.Adicionar_Parametro("@soip_memo", SqlDbType.VarChar, Parametros.Observacoes);
                Stored_Procedure.Adicionar_Parametro("@soip_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
                Stored_Procedure.Adicionar_Parametro("@soip_tprrg_id", SqlDbType.Int, Parametros.Tipo);

                // The transaction begins after the parameters are built, so the procedure call and
                // the follow-up saves below commit or roll back together.
                myConexao.Transacao_Begin();

                // Executa a Stored Procedure
                myConexao.Executar_Stored_Procedure(Stored_Procedure);

                if (Parametros.Gerar_Evento_FollowUp)
                {
                    // Server time, not local time, stamps the event text, the event dates and the
                    // reminder.
                    DateTime Data_Hora = myConexao.Pegar_Data_Servidor();

                    // Carrega Item Recém Inserido
                    Stored_Procedure = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Registrar_Prorrogacao_Pegar_Item");
                    Stored_Procedure.Adicionar_Parametro("@seli_id", SqlDbType.Int, myItem.ID);
                    myConexao.Carregar_Stored_Procedure(Stored_Procedure);

                    // If the procedure returns no row for the item, no event is created and the
                    // postponement still commits.
                    if (Stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        // Reads the postponement type's description for the annotation text.
                        // Parametros.Tipo is an int, so it enters the query as digits.
                        var objLabel = myConexao.Pegar_Campo("SELECT tprrg_descricao FROM Tipo_Prorrogacao WHERE tprrg_id = " + Parametros.Tipo.ToString(), null).ToString();

                        DataRow Item = Stored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                        // Gera Evento de FollowUp
                        System.Text.StringBuilder sAnotacoes = new System.Text.StringBuilder();

                        // The text names the user from GlobalUtil.Logon, while the procedure above
                        // received mySessao.Usuario.ID.
                        sAnotacoes.AppendLine(String.Format("O item [{0}] - [{1}] foi prorrogado às {2} por {3} conforme especificação abaixo:", Item["seli_prod_bar__code"], Item["seli_prod_desc"], Data_Hora, GlobalUtil.Logon.Usuario_Logado.Nome_Login));
                        sAnotacoes.AppendLine("Emissão............: " + Parametros.Data_Emissao.Date.ToString());
                        sAnotacoes.AppendLine("Tipo...............: " + objLabel);
                        sAnotacoes.AppendLine("Motivo.............: " + Parametros.Motivo);
                        sAnotacoes.AppendLine("Prorrogado Para....: " + Parametros.Data_Entrega.Date.ToString());
                        sAnotacoes.AppendLine("Observações........: " + Parametros.Observacoes);
                        sAnotacoes.AppendLine();
                        sAnotacoes.Append("** MENSAGEM GERADA AUTOMATICAMENTE PELO SISTEMA **");

                        clsEvento_FollowUp objEvento = new clsEvento_FollowUp(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objEvento.Pedido_Venda = new clsPedido_Venda(null) { Pkey = Item["seli_selo_fkey"].ToString() };
                        // The event spans whole days. For a Data_Hora of 14:30 on some day, it
                        // starts at midnight of that day and ends at midnight of the next.
                        objEvento.Data_Hora_Inicio = Data_Hora.Date;
                        objEvento.Data_Hora_Termino = Data_Hora.AddDays(1).Date;
                        objEvento.Assunto = String.Format("VALNOTRA 6.0 ATMOS: ATENÇÃO! O item {0} - {1} foi prorrogado!", Item["seli_prod_bar__code"], Item["seli_prod_desc"]);
                        objEvento.Local = string.Empty;
                        objEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Normal;
                        objEvento.Evento_Particular = true;
                        objEvento.Evento_Pessoal = false;
                        objEvento.Anotacoes = sAnotacoes.ToString();
                        objEvento.Categoria = null;
                        objEvento.Evento_Conluido = false;
                        objEvento.Evento_Gera_Ocupacao = false;
                        objEvento.Anotacao_HTML = false;
                        objEvento.Arquivo_Morto = false;
                        objEvento.Proprietario = GlobalUtil.Logon.Usuario_Interno_Sistema;
                        objEvento.Valor = 0;

                        // The order's selo_adm_empl_fkey becomes the responsible employee when it
                        // is present. Otherwise the item's creator is used, and the last editor
                        // joins as a participant if that person differs from the creator.
                        if (Item["selo_adm_empl_fkey"] != null && !Item["selo_adm_empl_fkey"].Equals(System.DBNull.Value))
                        {
                            objEvento.Responsavel = new clsFuncionario(null) { ID = Item["selo_adm_empl_fkey"].ToString() };
                            objEvento.Salvar();
                        }
                        else
                        {
                            objEvento.Responsavel = new clsFuncionario(null) { ID = Item["Criacao_Empl_Pkey"].ToString() };
                            // In both branches Salvar runs before Adicionar_Participante and
                            // Adicionar_Lembrete, so those calls act on an event that has already
                            // been saved.
                            objEvento.Salvar();

                            if (Item["Alteracao_Empl_Pkey"].ToString() != Item["Criacao_Empl_Pkey"].ToString())
                            {
                                objEvento.Adicionar_Participante(new clsFuncionario(null) { ID = Item["Alteracao_Empl_Pkey"].ToString(), Email_Comercial = Item["empl_email_comercial"].ToString() });
                            }
                        }

                        // Lembrete
                        objEvento.Adicionar_Lembrete(Data_Hora, 0, false);
                    }
                }

                myConexao.Transacao_Commit();
                return null;
            }
            catch (Exception E)
            {
                myConexao.Transacao_Rollback();
                return E;
            }
        }
    }
    /// <summary>
    /// Holds the items of one order and tells bindings through PropertyChanged when the list is
    /// replaced or reloaded.
    /// </summary>
    public class Pedido_Venda_Itens : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {

        private List<Pedido_Venda_Item> myItens;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public List<Pedido_Venda_Item> Itens
        {
            get { return myItens; }
            // Private, so outside code can read the list but cannot replace it. Carregar writes
            // the backing field directly instead.
            private set
            {
                myItens = value;
                NotifyPropertyChanged("Itens");
            }
        }

        public Pedido_Venda_Itens(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public Pedido_Venda_Itens(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public Pedido_Venda_Itens(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Replaces the list, then creates and loads one Pedido_Venda_Item for each row returned
        /// for objPedido.ID, so every row costs a further load on the same connection. Errors,
        /// including a null objPedido, are returned. In that case the list may hold only the items
        /// loaded before the failure, and PropertyChanged is not raised.
        /// </summary>
        public Exception Carregar(clsPedido_Venda objPedido)
        {
            try
            {
                // Apaga a lista caso exista
                myItens = new List<Pedido_Venda_Item>();

                // Parâmetros
                Stored_Procedure Stored_Procedure = new Stored_Procedure("sp_Negocios_Pedido_Venda_Itens_Carregar");

                Stored_Procedure.Adicionar_Parametro("@selo_id", SqlDbType.Int, objPedido.ID);

                // Executa a Stored Procedure
                myConexao.Carregar_Stored_Procedure(Stored_Procedure);

                foreach (System.Data.DataRow Linha in Stored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Pkey starts empty, so only the ID from seli_id identifies the item. The
                    // session comes from GlobalUtil, not from mySessao.
                    Pedido_Venda_Item objItem = new Pedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao, new clsPedido_Venda_Item(null) { ID = Convert.ToInt32(Linha["seli_id"]), Pkey = string.Empty });
                    objItem.Carregar();
                    myItens.Add(objItem);
                }

                // Raised once, after the whole list is built, because the field was assigned
                // directly and the setter's notification never fired.
                NotifyPropertyChanged("Itens");

                return null;
            }
            catch (Exception Erro)
            {
                return Erro;
            }
        }

    }
}
