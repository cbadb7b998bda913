/*
 * Loads a product's stock figures from SQL Server stored procedures into lists and running totals:
 * stock per warehouse with a separate quarantine figure, open production orders, and pending
 * purchase order lines. The product is fixed at construction, and its Pkey is the filter for every
 * query. Each load method runs one procedure on the inherited connection, clears its own list and
 * total, and refills both from the first result table. The three loads share no state with each
 * other, so they can be called alone or in any order. Only Carregar_Saldo_Estoque stamps
 * Data_Hora_Consulta and reads a second result table.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Estoque.Resumo_Saldos
{
   /// <summary>
   /// Classe que realiza todas as manipulações necessárias para buscar
   ///   e preencher os atributos preenchidos de quantidade em estoque, em produção, encomendado.
   ///
   /// <para><b>Featured Functions:</b></para>
   /// 1 - <b>Carregar_Saldo_Em_Producao</b>
   ///    - Carrega a lista de Ordens de Produção e respectivo saldo pendente pro produto informado.:
   /// <para>2 - <b>Carregar_Saldo_Encomendado</b>
   ///    - Carrega a lista de Pedidos de Compra liberados e pendentes de recebimento pro produto informado.:</para>
   /// </summary>
   public class Resumo_Saldos : ClasseBaseConexao
   {
      /// <summary>
      /// Product whose Pkey is sent to every stored procedure; each constructor sets it once and
      /// nothing replaces it.
      /// </summary>
      private clsProduto myProduto;

      /// <summary>
      /// Each load method clears only its own list, so the other two lists keep whatever an earlier
      /// call left in them.
      /// </summary>
      public List<Resumo_Saldos_Estoque> Saldos_Estoque = new List<Resumo_Saldos_Estoque>();
      public List<Resumo_Saldos_Em_Producao> Saldos_Em_Producao = new List<Resumo_Saldos_Em_Producao>();
      public List<Resumo_Saldos_Encomendado> Saldos_Encomendado = new List<Resumo_Saldos_Encomendado>();
      /// <summary>
      /// Saldo_Em_Producao and Saldo_Encomendado are sums of pending quantities from their lists.
      /// Saldo_Empenhado and Saldo_Disponivel are sums over the stock rows. Saldo_Quarentena comes
      /// from its own result table.
      /// </summary>
      public decimal Saldo_Em_Producao { get; set; }
      public decimal Saldo_Encomendado { get; set; }
      public decimal Saldo_Empenhado { get; set; }
      public decimal Saldo_Disponivel { get; set; }
      public decimal Saldo_Quarentena { get; set; }

      /// <summary>
      /// Physical stock is reserved plus available, with quarantine left out; for example, 1
      /// reserved and 8 available give 9.
      /// </summary>
      public decimal Saldo_Fisico
      {
         get
         {
            return Saldo_Empenhado + Saldo_Disponivel;
         }
      }

      /// <summary>
      /// Server time of the last stock load, taken before the procedure runs. It stays MinValue
      /// until Carregar_Saldo_Estoque is called, and the other loads do not change it.
      /// </summary>
      public DateTime Data_Hora_Consulta { get; set; } = DateTime.MinValue;

      public Resumo_Saldos( clsSessao objSessao, clsProduto objProduto ) : base( objSessao )
      {
         myProduto = objProduto;
      }
      public Resumo_Saldos( clsSessao objSessao, string sString_Conexao, clsProduto objProduto ) : base( objSessao, sString_Conexao )
      {
         myProduto = objProduto;
      }
      public Resumo_Saldos( clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto objProduto ) : base( objSessao, objConexao )
      {
         myProduto = objProduto;
      }

      public Exception Carregar_Saldo_Estoque()
      {
         // Overload without a warehouse filter; the null reaches the procedure parameter as
         // DBNull.
         return Carregar_Saldo_Estoque( null );
      }
      /// <summary>
      /// Errors are returned, not thrown, and null means success. If a warehouse Pkey is not a GUID
      /// string, Guid.Parse fails and that exception is returned before the procedure runs.
      /// </summary>
      public Exception Carregar_Saldo_Estoque( clsAlmoxarifado objAlmoxarifado )
      {
         try
         {
            Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

            Stored_Procedure objSP = new Stored_Procedure( "sp_Resumo_Saldos_Carregar_Saldo_Estoque" );
            if( objAlmoxarifado != null )
            {
               objSP.Adicionar_Parametro( "@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse( objAlmoxarifado.Pkey ) );
            }
            else
            {
               objSP.Adicionar_Parametro( "@stoc_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value );
            }
            objSP.Adicionar_Parametro( "@stoc_prod_fkey", SqlDbType.Char, myProduto.Pkey );

            myConexao.Carregar_Stored_Procedure( objSP );

            // Totals and the list are reset only after the procedure returns, so a failed query
            // leaves the previous figures in place. A row that fails to convert leaves the rows
            // read before it in the list and totals.
            Saldo_Disponivel = 0;
            Saldo_Empenhado = 0;
            Saldos_Estoque.Clear();
            foreach( DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows )
            {
               Resumo_Saldos_Estoque item = new Resumo_Saldos_Estoque();
               item.Col_Estoque_ID = dr["stoc_pkey"].ToString();
               item.Col_Almoxarifado_ID = dr["stoc_almx_fkey"].ToString();
               item.Col_Almoxarifado_Nome = dr["almx_desc"].ToString();
               item.Col_Saldo_Disponivel = Convert.ToDecimal( dr["stoc_actu_qty"] );
               item.Col_Saldo_Empenhado = Convert.ToDecimal( dr["stoc_lock_qty"] );
               Saldos_Estoque.Add( item );

               // Example: rows with 5 and 3 available and 1 and 0 reserved end with
               // Saldo_Disponivel 8 and Saldo_Empenhado 1.
               Saldo_Disponivel = Saldo_Disponivel + item.Col_Saldo_Disponivel;
               Saldo_Empenhado = Saldo_Empenhado + item.Col_Saldo_Empenhado;
            }

            // Only the first row of the second result table is read; with no row, the quarantine
            // balance is zero.
            if( objSP.Retorno_DataSet.Tables[1].Rows.Count > 0 )
            {
               this.Saldo_Quarentena = Convert.ToDecimal( objSP.Retorno_DataSet.Tables[1].Rows[0]["Saldo_Quarentena"] );
            }
            else
            {
               this.Saldo_Quarentena = 0;
            }

            return null;
         }
         catch( Exception ex )
         {
            return ex;
         }
      }
      /// <summary>
      /// Unlike the stock load, this method has no catch: failures propagate to the caller, and the
      /// returned value is null whenever it completes.
      /// </summary>
      public Exception Carregar_Saldo_Em_Producao( bool bRecalcular_Saldo_Pendente_OP = true )
      {
         // By default, the pending quantities of the product's production orders are recalculated
         // before the read, so the totals reflect them. Pass false to read the stored values as
         // they are.
         if( bRecalcular_Saldo_Pendente_OP )
         {
            clsOrdem_Producao.Atualizar_Saldo_Pendente( myConexao, myProduto );
         }

         Stored_Procedure objSP = new Stored_Procedure( "sp_Resumo_Saldos_Carregar_Saldo_Em_Producao" );
         objSP.Adicionar_Parametro( "@prod_pkey", SqlDbType.Char, myProduto.Pkey );

         myConexao.Carregar_Stored_Procedure( objSP );

         Saldo_Em_Producao = 0;
         Saldos_Em_Producao.Clear();
         // Convert.ToDateTime, Convert.ToDecimal and Convert.ToInt32 throw on DBNull, so the date,
         // quantity and order columns must be filled in every row.
         foreach( DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows )
         {
            Resumo_Saldos_Em_Producao item = new Resumo_Saldos_Em_Producao();
            item.Col_OP_ID = dr["pror_pkey"].ToString();
            item.Col_OP_Numero = dr["pror_docu_numb"].ToString();
            item.Col_OP_Emissao = Convert.ToDateTime( dr["pror_regi_date"] );
            item.Col_OP_Qtde_Pendente = Convert.ToDecimal( dr["pror_qtde_pendente"] );
            item.Col_PV_Cliente_Fantasia = dr["cust_alia"].ToString();
            item.Col_PV_Cliente_Rzs = dr["cust_desc"].ToString();
            item.Col_PV_Numero = dr["selo_docu_numb"].ToString();
            item.Col_PV_Ordem = Convert.ToInt32( dr["seli_orde"] );
            item.Col_PV_Entrega = Convert.ToDateTime( dr["seli_deli_date"] );
            item.Col_PV_Filial = dr["PV_Site"].ToString();
            item.Col_OP_Almoxarifado_MP = dr["Almoxarifado_MP"].ToString();
            item.Col_OP_Almoxarifado_WIP = dr["Almoxarifado_WIP"].ToString();
            item.Col_OP_Almoxarifado_PA = dr["Almoxarifado_PA"].ToString();
            Saldos_Em_Producao.Add( item );

            // The total is the sum of every listed order's pending quantity; for example, orders
            // with 4 and 6 pending give 10.
            Saldo_Em_Producao = Saldo_Em_Producao + item.Col_OP_Qtde_Pendente;
         }

         return null;
      }
      /// <summary>
      /// As in the production load, exceptions propagate instead of being returned.
      /// </summary>
      public Exception Carregar_Saldo_Encomendado()
      {
         Stored_Procedure objSP = new Stored_Procedure( "sp_Resumo_Saldos_Carregar_Saldo_Encomendado" );
         objSP.Adicionar_Parametro( "@prod_pkey", SqlDbType.Char, myProduto.Pkey );

         myConexao.Carregar_Stored_Procedure( objSP );

         Saldo_Encomendado = 0;
         Saldos_Encomendado.Clear();
         foreach( DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows )
         {
            Resumo_Saldos_Encomendado item = new Resumo_Saldos_Encomendado();
            item.Col_PC_ID = Convert.ToInt32( dr["buyo_id"] );
            item.Col_PC_Pkey = dr["buyo_pkey"].ToString();
            item.Col_Filial = dr["site_alia"].ToString();
            item.Col_Tipo_Movimento = dr["moty_desc"].ToString();
            item.Col_Almoxarifado = dr["almx_desc"].ToString();
            item.Col_Fornecedor_Cod = dr["dist_code"].ToString();
            item.Col_Fornecedor_Fantasia = dr["dist_alia"].ToString();
            item.Col_Fornecedor_Rzs = dr["dist_desc"].ToString();
            item.Col_Numero = dr["buyo_docu_numb"].ToString();
            item.Col_Qtde_Encomendada = Convert.ToDecimal( dr["buoi_qty"] );
            item.Col_Qtde_Entregue = Convert.ToDecimal( dr["buoi_deli_qty"] );
            item.Col_Qtde_Cancelada = Convert.ToDecimal( dr["buoi_canc_qty"] );
            // The pending quantity arrives ready as its own column and is not derived here from
            // the ordered, delivered and cancelled quantities.
            item.Col_Qtde_Pendente = Convert.ToDecimal( dr["Qtde_Pendente"] );
            item.Col_Data_Entrega = Convert.ToDateTime( dr["buoi_deli_date"] );
            Saldos_Encomendado.Add( item );

            // Only the pending quantity feeds the total; for example, lines pending 2 and 5 give
            // Saldo_Encomendado 7.
            Saldo_Encomendado = Saldo_Encomendado + item.Col_Qtde_Pendente;
         }

         return null;
      }

      /// <summary>
      /// One row per warehouse from the stock load.
      /// </summary>
      public class Resumo_Saldos_Estoque
      {
         public string Col_Estoque_ID { get; set; } = string.Empty;
         public string Col_Almoxarifado_ID { get; set; } = string.Empty;
         public string Col_Almoxarifado_Nome { get; set; } = string.Empty;
         /// <summary>
         /// Physical stock for one warehouse, computed the same way as the class-level
         /// Saldo_Fisico.
         /// </summary>
         public decimal Col_Saldo_Fisico
         {
            get
            {
               return Col_Saldo_Empenhado + Col_Saldo_Disponivel;
            }
         }
         public decimal Col_Saldo_Empenhado { get; set; }
         public decimal Col_Saldo_Disponivel { get; set; }
      }
      /// <summary>
      /// One open production order, with the sales order line and the warehouses linked to it.
      /// </summary>
      public class Resumo_Saldos_Em_Producao
      {
         public string Col_OP_ID { get; set; } = string.Empty;
         public string Col_OP_Numero { get; set; } = string.Empty;
         public DateTime Col_OP_Emissao { get; set; } = DateTime.MinValue;
         public decimal Col_OP_Qtde_Pendente { get; set; }
         public string Col_PV_Cliente_Fantasia { get; set; } = string.Empty;
         public string Col_PV_Cliente_Rzs { get; set; } = string.Empty;
         public string Col_PV_Numero { get; set; } = string.Empty;
         public int Col_PV_Ordem { get; set; }
         public DateTime Col_PV_Entrega { get; set; } = DateTime.MinValue;
         public string Col_PV_Filial { get; set; } = string.Empty;
         public string Col_OP_Almoxarifado_MP { get; set; } = string.Empty;
         public string Col_OP_Almoxarifado_WIP { get; set; } = string.Empty;
         public string Col_OP_Almoxarifado_PA { get; set; } = string.Empty;
      }
      /// <summary>
      /// One purchase order line with its ordered, delivered, cancelled and pending quantities.
      /// </summary>
      public class Resumo_Saldos_Encomendado
      {
         public int Col_PC_ID { get; set; }
         public string Col_PC_Pkey { get; set; } = string.Empty;
         public string Col_Filial { get; set; } = string.Empty;
         public string Col_Tipo_Movimento { get; set; } = string.Empty;
         public string Col_Almoxarifado { get; set; } = string.Empty;
         public string Col_Fornecedor_Cod { get; set; } = string.Empty;
         public string Col_Fornecedor_Fantasia { get; set; } = string.Empty;
         public string Col_Fornecedor_Rzs { get; set; } = string.Empty;
         public string Col_Numero { get; set; } = string.Empty;
         public decimal Col_Qtde_Encomendada { get; set; }
         public decimal Col_Qtde_Entregue { get; set; }
         public decimal Col_Qtde_Cancelada { get; set; }
         public decimal Col_Qtde_Pendente { get; set; }
         public DateTime Col_Data_Entrega { get; set; } = DateTime.MinValue;
      }
   }
}
