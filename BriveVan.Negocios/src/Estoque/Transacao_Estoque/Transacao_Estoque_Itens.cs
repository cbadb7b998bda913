/*
 * Wraps stock transaction item rows for a grid and lets some of them be edited, deleted or
 * counted. Transacao_Estoque_Itens.Carregar runs one of two stored procedures, depending on
 * whether the transaction is a rotating count. It builds a Transacao_Estoque_Item per row and
 * relays each item's change and reload events. Each item fills read-only grid columns from its
 * row, while the myCarregando flag stops the Documento and Observacoes setters from writing back.
 * After loading, those setters, Excluir and Registrar_Contagem_Rotativa act on the underlying
 * clsTransacao_Estoque_Item only while both kardex IDs are blank.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Estoque.Transacao_Estoque
{
   /// <summary>
   /// One grid row of a stock transaction. Carregar or Carregar_Rotativo must run first, because it
   /// creates the clsTransacao_Estoque_Item that the other members use.
   /// </summary>
   public class Transacao_Estoque_Item : ClasseBaseConexao, INotifyPropertyChanged
   {
      /// <summary>
      /// Used for raising events when some property is changed in this class.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// RaisePropertyChanged from NotifyPropertyChanged.
      /// </summary>
      private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
      {
         this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }


      #region Eventos

      /// <summary>
      /// Raised after a delete or a stored count so the owner can reload the list;
      /// Transacao_Estoque_Itens forwards it to its own subscribers.
      /// </summary>
      public event EventHandler<EventArgs> CALTARIX_Recarregar_Itens;

      #endregion Eventos

      /// <summary>
      /// True while a row is being copied in, so the Documento and Observacoes setters only store
      /// the value.
      /// </summary>
      private bool myCarregando = false;

      private clsTransacao_Estoque_Item myItem;
      /// <summary>
      /// A change here is turned into an Itens change by the handler that
      /// Transacao_Estoque_Itens.Carregar attaches.
      /// </summary>
      public clsTransacao_Estoque_Item Item
      {
         get { return myItem; }
         private set
         {
            myItem = value;
            this.NotifyPropertyChanged("Item");
         }
      }
      public int GridCol_ID { get; private set; }
      public string GridCol_Prod_Pkey { get; private set; }
      public string GridCol_Codigo { get; private set; }
      public string GridCol_Descricao { get; private set; }
      public string GridCol_UN { get; private set; }
      public DateTime? GridCol_Data { get; private set; }
      public decimal GridCol_Quantidade { get; private set; }
      public string GridCol_Lote { get; private set; }
      public DateTime? GridCol_Validade { get; private set; }
      public decimal? GridCol_Custo { get; private set; }
      /// <summary>
      /// Text for the type read from treit_tipo; any value matching none of the four checked
      /// members shows as Indefinido.
      /// </summary>
      public string GridCol_Tipo
      {
         get
         {
            if( myTipo == clsTransacao_Estoque_Item.eTipo.Somar )
            {
               return "Somar";
            }
            else if( myTipo == clsTransacao_Estoque_Item.eTipo.Subtrair )
            {
               return "Subtrair";
            }
            else if( myTipo == clsTransacao_Estoque_Item.eTipo.Ajustar_Fisico )
            {
               return "Ajustar Físico";
            }
            else if( myTipo == clsTransacao_Estoque_Item.eTipo.Transferencia )
            {
               return "Transferência";
            }
            return "Indefinido";
         }
      }
      public string GridCol_Almoxarifado_Origem { get; private set; }
      public string GridCol_Almoxarifado_Destino { get; private set; }
      public string GridCol_Documento
      {
         get { return myGridCol_Documento; }
         set
         {
            // This runs during Carregar as well. Documento is assigned before the kardex IDs, so
            // while loading the value is only stored, without calling Atualizar_Documento.
            if( myCarregando )
            {
               myGridCol_Documento = value;
               return;
            }
            // Edits write through only while the item is unprocessed. Each write opens its own
            // connection from the logon connection string, lends it to myItem, and detaches it
            // again in the finally block. If the update throws, the setter returns quietly and the
            // shown value stays as it was.
            if( GridCol_Kardex_Origem_ID.IsNullOrWhiteSpace() & GridCol_Kardex_Destino_ID.IsNullOrWhiteSpace() )
            {
               ConexaoSqlClient objConexao = null;
               try
               {
                  objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                  myItem.Conexao = objConexao;

                  myItem.Atualizar_Documento( value );
               }
               catch
               {
                  return;
               }
               finally
               {
                  if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                  {
                     objConexao.Fechar();
                  }
                  myItem.Conexao = null;
               }

               // The field is assigned only when the update succeeded. It is not assigned at
               // all once the item is processed, so the edit is ignored.
               myGridCol_Documento = value;
            }
         }
      }
      public string GridCol_Observacoes
      {
         get { return myGridCol_Observacoes; }
         set
         {
            // This follows the same rule and load order as GridCol_Documento: during Carregar, the
            // notes are only stored, not written back.
            if( myCarregando )
            {
               myGridCol_Observacoes = value;
               return;
            }
            if( GridCol_Kardex_Origem_ID.IsNullOrWhiteSpace() & GridCol_Kardex_Destino_ID.IsNullOrWhiteSpace() )
            {
               ConexaoSqlClient objConexao = null;
               try
               {
                  objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                  myItem.Conexao = objConexao;

                  myItem.Atualizar_Observacoes( value );
               }
               catch
               {
                  // A failed write leaves myGridCol_Observacoes at its previous value, as with
                  // Documento.
                  return;
               }
               finally
               {
                  if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                  {
                     objConexao.Fechar();
                  }
                  myItem.Conexao = null;
               }

               myGridCol_Observacoes = value;
            }
         }
      }
      /// <summary>
      /// A stored error text takes precedence. Otherwise the status comes from the kardex IDs:
      /// pending while both are blank, processed as soon as either is set.
      /// </summary>
      public string GridCol_Erro
      {
         get
         {
            if( myErro.IsNullOrWhiteSpace() )
            {
               if( GridCol_Kardex_Origem_ID.IsNullOrWhiteSpace() & GridCol_Kardex_Destino_ID.IsNullOrWhiteSpace() )
               {
                  return "PENDENTE DE PROCESSAMENTO";
               }
               else
               {
                  return "OK - PROCESSADO";
               }
            }
            return myErro;
         }
      }

      /// <summary>
      /// Holds -1 cast to the enum until Carregar reads treit_tipo.
      /// </summary>
      private clsTransacao_Estoque_Item.eTipo myTipo = (clsTransacao_Estoque_Item.eTipo)(-1);
      private string myErro = string.Empty;
      /// <summary>
      /// Read from treit_origem_kard_fkey and treit_destino_kard_fkey. A non-blank value in either
      /// one marks the item as processed, which blocks the write-back in the setters above.
      /// </summary>
      public string GridCol_Kardex_Origem_ID { get; set; }
      public string GridCol_Kardex_Destino_ID { get; set; }
      private string myGridCol_Documento;
      private string myGridCol_Observacoes;

      #region Contagem Rotativa

      public int GridCol_Rotativo_Contagem { get; private set; }
      public DateTime? GridCol_Rotativo_Data_Base { get; private set; }
      public decimal? GridCol_Rotativo_Qtde_Contagem { get; private set; }
      public decimal? GridCol_Rotativo_Qtde_Desvio { get; private set; }
      /// <summary>
      /// Counted quantity plus deviation, or null unless both are known; for example, 10 counted
      /// with a deviation of -2 gives 8.
      /// </summary>
      public decimal? GridCol_Rotativo_Qtde_Total
      {
         get
         {
            if( GridCol_Rotativo_Qtde_Contagem != null && GridCol_Rotativo_Qtde_Desvio != null )
            {
               return GridCol_Rotativo_Qtde_Contagem + GridCol_Rotativo_Qtde_Desvio;
            }
            return null;
         }
      }
      /// <summary>
      /// Last kardex movement, filled by Carregar_Rotativo; all four are null when the row carries
      /// none.
      /// </summary>
      public DateTime? GridCol_Ultimo_kard_data { get; set; }
      public string GridCol_Ultimo_kard_tipo { get; set; }
      public decimal? GridCol_Ultimo_kard_qtde { get; set; }
      public string GridCol_Ultimo_kard_memo { get; set; }

      #endregion

      public Transacao_Estoque_Item( clsSessao objSessao ) : base( objSessao )
      {
      }
      public Transacao_Estoque_Item( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao )
      {
      }
      public Transacao_Estoque_Item( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao )
      {
      }

      /// <summary>
      /// Copies one row from the item query into the grid columns. myItem is created on this
      /// object's connection with only its ID set, so Excluir and Registrar_Contagem_Rotativa
      /// reload it before relying on its state.
      /// </summary>
      public void Carregar( DataRow dr )
      {
         myCarregando = true;
         myItem = new clsTransacao_Estoque_Item( GlobalUtil.Sessao.Sessao_Atual, myConexao );
         myItem.ID = Convert.ToInt32( dr["treit_it"] );

         GridCol_ID = myItem.ID;
         GridCol_Prod_Pkey = dr["treit_prod_fkey"].ToString();
         GridCol_Codigo = dr["prod_bar__code"].ToString();
         GridCol_Descricao = dr["prod_desc"].ToString();
         GridCol_UN = dr["prod_unit"].ToString();
         if( !dr["treit_data_hora"].Equals( DBNull.Value ) )
         {
            GridCol_Data = Convert.ToDateTime( dr["treit_data_hora"] );
         }
         else
         {
            GridCol_Data = null;
         }
         GridCol_Quantidade = Convert.ToDecimal( dr["treit_quantidade"] );
         GridCol_Lote = dr["treit_lote_numero"].ToString();
         if( !dr["treit_lote_validade"].Equals( DBNull.Value ) )
         {
            GridCol_Validade = Convert.ToDateTime( dr["treit_lote_validade"] );
         }
         else
         {
            GridCol_Validade = null;
         }
         if( !dr["treit_custo"].Equals( DBNull.Value ) )
         {
            GridCol_Custo = Convert.ToDecimal( dr["treit_custo"] );
         }
         else
         {
            GridCol_Custo = null;
         }
         // The stored integer is cast without a range check, so an unknown value only makes
         // GridCol_Tipo show Indefinido.
         myTipo = (clsTransacao_Estoque_Item.eTipo)Convert.ToInt32( dr["treit_tipo"] );
         GridCol_Almoxarifado_Origem = dr["Origem_Almx_Desc"].ToString();
         GridCol_Almoxarifado_Destino = dr["Destino_Almx_Desc"].ToString();
         GridCol_Documento = dr["treit_documento"].ToString();
         GridCol_Observacoes = dr["treit_observacoes"].ToString();
         // A DBNull error column becomes an empty string, which GridCol_Erro treats as no error.
         myErro = dr["treit_erro"].ToString();
         GridCol_Kardex_Origem_ID = dr["treit_origem_kard_fkey"].ToString();
         GridCol_Kardex_Destino_ID = dr["treit_destino_kard_fkey"].ToString();

         myCarregando = false;
      }

      public void Carregar_Rotativo( DataRow dr )
      {
         // Carregar ends by clearing myCarregando, so the flag is raised again while the
         // rotating-count columns are filled.
         this.Carregar( dr );

         myCarregando = true;

         GridCol_Rotativo_Contagem = Convert.ToInt32( dr["Rotativo_Contagem"] );
         // A null count date is taken to mean no count was recorded, so the count quantities are
         // not read. When the date is present, both quantities must be non-null for
         // Convert.ToDecimal.
         if( !dr["titct_data_contagem"].Equals( DBNull.Value ) )
         {
            GridCol_Rotativo_Data_Base = Convert.ToDateTime( dr["titct_data_contagem"] );
            GridCol_Rotativo_Qtde_Contagem = Convert.ToDecimal( dr["titct_qtde_contagem"] );
            GridCol_Rotativo_Qtde_Desvio = Convert.ToDecimal( dr["titct_qtde_desvio"] );
         }
         else
         {
            GridCol_Rotativo_Data_Base = null;
            GridCol_Rotativo_Qtde_Contagem = null;
            GridCol_Rotativo_Qtde_Desvio = null;
         }

         // The kardex columns follow the same pattern: a null date skips the other three columns,
         // which are then left null.
         if( !dr["kard_data"].Equals( DBNull.Value ) )
         {
            GridCol_Ultimo_kard_data = Convert.ToDateTime( dr["kard_data"] );
            GridCol_Ultimo_kard_tipo = dr["kard_tipo"].ToString();
            GridCol_Ultimo_kard_qtde = Convert.ToDecimal( dr["kard_qtde"] );
            GridCol_Ultimo_kard_memo = dr["kard_memo"].ToString();
         }
         else
         {
            GridCol_Ultimo_kard_data = null;
            GridCol_Ultimo_kard_tipo = null;
            GridCol_Ultimo_kard_qtde = null;
            GridCol_Ultimo_kard_memo = null;
         }

         myCarregando = false;
      }

      /// <summary>
      /// Reloads the item from the database before the check, so it uses the stored kardex IDs
      /// rather than the grid values. A processed item yields an informative exception instead of
      /// being deleted. Every path detaches the connection from myItem.
      /// </summary>
      public Exception Excluir()
      {
         try
         {
            myItem.Conexao = myConexao;
            myItem.Carregar();
            if( !myItem.Kardex_Origem_ID.IsNullOrWhiteSpace() | !myItem.Kardex_Destino_ID.IsNullOrWhiteSpace() )
            {
               return new MensagemInformativa_Exception( "Este item já foi processado e não pode mais ser removido da transação." );
            }
            myItem.Excluir();
            // The owner is asked to reload only after a successful delete.
            CALTARIX_Recarregar_Itens?.Invoke( this, new EventArgs() );
            return null;
         }
         catch( Exception ex )
         {
            return ex;
         }
         finally
         {
            myItem.Conexao = null;
         }
      }
      /// <summary>
      /// Uses the same reload and processed check as Excluir. On success, it inserts one row into
      /// Transacao_Estoque_Itens_Contagem and asks the owner to reload.
      /// </summary>
      public Exception Registrar_Contagem_Rotativa( DateTime data, decimal quantidade, decimal quantidade_desvio )
      {
         try
         {
            myItem.Conexao = myConexao;
            myItem.Carregar();
            if( !myItem.Kardex_Origem_ID.IsNullOrWhiteSpace() | !myItem.Kardex_Destino_ID.IsNullOrWhiteSpace() )
            {
               return new MensagemInformativa_Exception( "Este item já foi processado e não pode mais ser modificado." );
            }

            SQLEdit objEdit = new SQLEdit();

            objEdit.AddNew( "Transacao_Estoque_Itens_Contagem", SQLEdit.eType.Insert );
            objEdit.Fd( "titct_treit_id", this.GridCol_ID, SQLEdit.eSQLEdit_DataType.Numeric );
            // The registration time comes from the server clock, separate from the count date
            // passed in; the session ID is stored alongside.
            objEdit.Fd( "titct_data_registro", myConexao.Pegar_Data_Servidor(), SQLEdit.eSQLEdit_DataType.Data );
            objEdit.Fd( "titct_data_contagem", data, SQLEdit.eSQLEdit_DataType.Data );
            objEdit.Fd( "titct_qtde_contagem", quantidade, SQLEdit.eSQLEdit_DataType.Numeric );
            objEdit.Fd( "titct_qtde_desvio", quantidade_desvio, SQLEdit.eSQLEdit_DataType.Numeric );
            objEdit.Fd( "titct_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.Numeric );
            objEdit.CreateSQL();

            myConexao.Executar_Sql( objEdit.SQL );

            CALTARIX_Recarregar_Itens?.Invoke( this, new EventArgs() );

            return null;
         }
         catch( Exception ex )
         {
            return ex;
         }
         finally
         {
            myItem.Conexao = null;
         }
      }
   }

   /// <summary>
   /// Holds the items of one stock transaction. Carregar must run before Adicionar_Item, because
   /// Adicionar_Item reads the transaction that Carregar stores.
   /// </summary>
   public class Transacao_Estoque_Itens : ClasseBaseConexao
   {
      /// <summary>
      /// Used for raising events when some property is changed in this class.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// RaisePropertyChanged from NotifyPropertyChanged.
      /// </summary>
      private void NotifyPropertyChanged( [CallerMemberName] String propertyName = "" )
      {
         this.PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
      }


      #region Eventos

      public event EventHandler<EventArgs> CALTARIX_Recarregar_Itens;

      #endregion Eventos

      public clsTransacao_Estoque Transacao_Estoque { get; set; }

      private List<Transacao_Estoque_Item> myItens = new List<Transacao_Estoque_Item>();
      public List<Transacao_Estoque_Item> Itens
      {
         get { return myItens; }
         private set
         {
            myItens = value;
            this.NotifyPropertyChanged( "Itens" );
         }
      }
      public Transacao_Estoque_Itens( clsSessao objSessao ) : base( objSessao )
      {
      }
      public Transacao_Estoque_Itens( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao )
      {
      }
      public Transacao_Estoque_Itens( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao )
      {
      }

      /// <summary>
      /// Rotating counts use their own procedure, which also takes the transaction's inbound and
      /// outbound movement types. Their rows then go through Carregar_Rotativo instead of Carregar.
      /// </summary>
      public Exception Carregar( clsTransacao_Estoque objTransacao )
      {
         try
         {
            Transacao_Estoque = objTransacao;

            Stored_Procedure objSP;
            if( objTransacao.Tipo == clsTransacao_Estoque.eTipo.Rotativo )
            {
               objSP = new Stored_Procedure( "sp_Negocios_Transacao_Estoque_Itens_Carregar_Rotativo" );
               objSP.Adicionar_Parametro( "@treit_trest_id", SqlDbType.Int, objTransacao.ID );
               objSP.Adicionar_Parametro( "@moty_entrada", SqlDbType.VarChar, objTransacao.Tipo_Movimento_Entrada.Pkey );
               objSP.Adicionar_Parametro( "@moty_saida", SqlDbType.VarChar, objTransacao.Tipo_Movimento_Saida.Pkey );
            }
            else
            {
               objSP = new Stored_Procedure( "sp_Negocios_Transacao_Estoque_Itens_Carregar" );
               objSP.Adicionar_Parametro( "@treit_trest_id", SqlDbType.Int, objTransacao.ID );
            }

            myConexao.Carregar_Stored_Procedure( objSP );

            // A new list replaces the old one instead of clearing it, so a caller still holding
            // the previous list keeps its items. A single Itens notification is raised after the
            // loop, not one per item.
            myItens = new List<Transacao_Estoque_Item>();
            foreach( DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows )
            {
               // Items are created on the current global session, not on the session passed to
               // this object.
               Transacao_Estoque_Item objItem = new Transacao_Estoque_Item( GlobalUtil.Sessao.Sessao_Atual );
               if( objTransacao.Tipo == clsTransacao_Estoque.eTipo.Rotativo )
               {
                  objItem.Carregar_Rotativo( dr );
               }
               else
               {
                  objItem.Carregar( dr );
               }
               // Item changes bubble up as an Itens change, and reload requests are forwarded with
               // the item as sender.
               objItem.PropertyChanged += ( s, e ) =>
               {
                  if( e.PropertyName == "Item" )
                  {
                     this.NotifyPropertyChanged( "Itens" );
                  }
               };
               objItem.CALTARIX_Recarregar_Itens += ( s, e ) =>
               {
                  this.CALTARIX_Recarregar_Itens?.Invoke( s, e );
               };
               myItens.Add( objItem );
            }

            this.NotifyPropertyChanged( "Itens" );

            return null;
         }
         catch( Exception ex )
         {
            return ex;
         }
      }
      /// <summary>
      /// Checks run before the insert: transfers need different origin and destination warehouses,
      /// and in serial-number mode a lot number already used in this transaction is refused. Rule
      /// violations come back as informative exceptions; other errors are rethrown, not returned.
      /// The connection is detached from the item in every case.
      /// </summary>
      public Exception Adicionar_Item( clsTransacao_Estoque_Item item )
      {
         try
         {
            if( Transacao_Estoque.Tipo == clsTransacao_Estoque.eTipo.Transferencia )
            {
               if( item.Almoxarifado_Origem.ID == item.Almoxarifado_Destino.ID )
               {
                  return new MensagemInformativa_Exception( "O almoxarifado de origem e destino não podem ser os mesmos." );
               }
            }

            if( GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie )
            {
               // Single quotes in the lot number are doubled so the value stays inside the SQL
               // literal; a null lot number is formatted as an empty string.
               if( Convert.ToInt32( myConexao.Pegar_Campo(
                  string.Format( "SELECT COUNT(0) FROM Transacao_Estoque_Itens WHERE treit_trest_id = {0} AND treit_lote_numero = '{1}'",
                     Transacao_Estoque.ID,
                     item.Lote_Numero?.Replace( "'", "''" )
                     ) ) ) != 0 )
               {
                  return new MensagemInformativa_Exception( "O número de série " + item.Lote_Numero + " já foi lançado." );
               }
            }

            item.Conexao = myConexao;
            // Unlike Excluir and Registrar_Contagem_Rotativa, this method raises no reload event
            // after the insert.
            item.Inserir();
            return null;
         }
         catch
         {
            throw;
         }
         finally
         {
            item.Conexao = null;
         }
      }
   }
}
