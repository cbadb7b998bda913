/*
 * Builds a consolidated stock view of a product and its counterpart whose code carries a leading
 * "*". Carregar loads whichever of the pair exist and queries five balances for each side through
 * stored procedures. It then merges the detail tables and reads the latest purchases. The balance
 * properties add the two sides together, treating a missing side as zero. Every query runs on the
 * connection supplied by the base class, and the properties are meaningful only after Carregar has
 * run.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Data.SqlTypes;

namespace BriveVan.Negocios._Especifico.AZ
{
    public class Saldo_Estoque_Consolidado : ClasseBaseConexao
    {
        /// <summary>
        /// Item sem o prefixo *
        /// </summary>
        public Saldo_Estoque Item_Bruto { get; internal set; }

        /// <summary>
        /// Item no formato *#####-#
        /// </summary>
        public Saldo_Estoque Item_Intermediario { get; internal set; }
        /// <summary>
        /// Set by Carregar. When both items exist, these point to Item_Bruto's DataSets with the
        /// intermediate rows merged in. Dataset_Compras is never merged and comes from one item
        /// only.
        /// </summary>
        public DataSet Dataset_Empenhos { get; set; }
        public DataSet Dataset_Encomendas { get; set; }
        public DataSet Dataset_OP_AZF { get; set; }
        public DataSet Dataset_Compras { get; set; }

        /// <summary>
        /// A soma do saldo fisico do item com o saldo fisico do intermediario (se houver)
        /// </summary>
        public decimal Saldo_Fisico
        {
            // This getter and the four that follow share one pattern: add both sides, fall back to
            // whichever exists, and return 0 when neither exists, as before Carregar or after a
            // failed load.
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Fisico + Item_Intermediario.Saldo_Fisico;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_Fisico;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Fisico;
                }

                return 0;
            }
        }

        /// <summary>
        /// A soma do saldo comprometido do item com o saldo comprometido do intermediario (se houver)
        /// </summary>
        public decimal Saldo_Comprometido
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Comprometido + Item_Intermediario.Saldo_Comprometido;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_Comprometido;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Comprometido;
                }

                return 0;
            }
        }

        /// <summary>
        /// A soma do saldo de quarentena do item com o saldo de quarentena do intermediario (se houver)
        /// </summary>
        public decimal Saldo_Quarentena
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Quarentena + Item_Intermediario.Saldo_Quarentena;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_Quarentena;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Quarentena;
                }

                return 0;
            }
        }

        /// <summary>
        /// A soma do saldo de encomendado do item com o saldo de encomendado do intermediario (se houver)
        /// </summary>
        public decimal Saldo_Encomendado
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Encomendado + Item_Intermediario.Saldo_Encomendado;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_Encomendado;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Encomendado;
                }

                return 0;
            }
        }

        /// <summary>
        /// A soma do saldo de OP AZF do item com o saldo de OP AZF do intermediario (se houver)
        /// </summary>
        public decimal Saldo_OP_AZF
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_OP_AZF + Item_Intermediario.Saldo_OP_AZF;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_OP_AZF;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_OP_AZF;
                }

                return 0;
            }
        }

        /// <summary>
        /// O calculado de quanto realmente está disponível no estoque, sendo a sobtração do saldo fisico pelo saldo comprometido
        /// </summary>
        public decimal Saldo_Disponivel
        {
            get
            {
                // Uses the two combined sums: physical 10 + 5 and committed 3 + 1 give 15 - 4 =
                // 11. The result can be negative when more is committed than is on hand.
                return this.Saldo_Fisico - this.Saldo_Comprometido;
            }
        }

        /// <summary>
        /// O Lead Time médio do produto, feito em cima das últimas compras
        /// </summary>
        public int Lead_Time_Medio { get; private set; }

        /// <summary>
        /// All three constructors defer to ClasseBaseConexao, which supplies the mySessao and
        /// myConexao fields used below.
        /// </summary>
        public Saldo_Estoque_Consolidado(clsSessao objSessao) : base(objSessao)
        {

        }

        public Saldo_Estoque_Consolidado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Saldo_Estoque_Consolidado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Expects a product that objProduto.Carregar can load. The method decides which side of
        /// the pair the product is, looks up the other side by code, and queries balances for each
        /// side found. It then combines the detail DataSets and finally reads purchases.
        /// </summary>
        public void Carregar(clsProduto objProduto)
        {
            // The product and its counterpart query through the same connection as the balance
            // procedures.
            objProduto.Conexao = myConexao;

            // On a failed load, nothing is set: both items stay null, the sums read 0 and the
            // DataSets stay null.
            if (objProduto.Carregar() == false)
            {
                return;
            }

            // A code starting with "*" marks the intermediate item; an empty Codigo makes
            // Substring(0, 1) throw.
            if (objProduto.Codigo.Substring(0, 1) == "*")
            {
                this.Item_Intermediario = new Saldo_Estoque();
                this.Item_Intermediario.Produto = objProduto;

                clsProduto objProdutoBruto = new clsProduto(this.mySessao, myConexao);
                // Strips the first character: "*12345-6" looks up "12345-6". If that code is not
                // found, only Item_Intermediario is set.
                objProdutoBruto.Codigo = objProduto.Codigo.Substring(1);
                if (objProdutoBruto.Carregar_Por_Codigo())
                {
                    this.Item_Bruto = new Saldo_Estoque();
                    this.Item_Bruto.Produto = objProdutoBruto;
                }
            }
            else
            {
                this.Item_Bruto = new Saldo_Estoque();
                this.Item_Bruto.Produto = objProduto;

                clsProduto objProdutoIntermediario = new clsProduto(this.mySessao, myConexao);
                // Prefixes the code: "12345-6" looks up "*12345-6". If that code is not found,
                // only Item_Bruto is set.
                objProdutoIntermediario.Codigo = "*" + objProduto.Codigo;
                if (objProdutoIntermediario.Carregar_Por_Codigo())
                {
                    this.Item_Intermediario = new Saldo_Estoque();
                    this.Item_Intermediario.Produto = objProdutoIntermediario;
                }
            }

            // Each side gets its own set of queries, so when both exist every stored procedure
            // runs twice.
            if (this.Item_Bruto != null)
            {
                _Consultar_Saldo(this.Item_Bruto);
            }

            if (this.Item_Intermediario != null)
            {
                _Consultar_Saldo(this.Item_Intermediario);
            }

            if (this.Item_Bruto != null && this.Item_Intermediario != null)
            {
                // The assignment shares the reference, so merging the intermediate rows here also
                // changes Item_Bruto.Dataset_Empenhos. MissingSchemaAction.Add brings in columns
                // that only the intermediate table has. The same applies to the two merges below.
                this.Dataset_Empenhos = this.Item_Bruto.Dataset_Empenhos;
                this.Dataset_Empenhos.Tables[0].Merge(this.Item_Intermediario.Dataset_Empenhos.Tables[0], false, MissingSchemaAction.Add);
            }
            else if (this.Item_Bruto != null)
            {
                this.Dataset_Empenhos = this.Item_Bruto.Dataset_Empenhos;
            }
            else if (this.Item_Intermediario != null)
            {
                this.Dataset_Empenhos = this.Item_Intermediario.Dataset_Empenhos;
            }


            if (this.Item_Bruto != null && this.Item_Intermediario != null)
            {
                this.Dataset_Encomendas = this.Item_Bruto.Dataset_Encomendas;
                this.Dataset_Encomendas.Tables[0].Merge(this.Item_Intermediario.Dataset_Encomendas.Tables[0], false, MissingSchemaAction.Add);
            }
            else if (this.Item_Bruto != null)
            {
                this.Dataset_Encomendas = this.Item_Bruto.Dataset_Encomendas;
            }
            else if (this.Item_Intermediario != null)
            {
                this.Dataset_Encomendas = this.Item_Intermediario.Dataset_Encomendas;
            }

            if (this.Item_Bruto != null && this.Item_Intermediario != null)
            {
                this.Dataset_OP_AZF = this.Item_Bruto.Dataset_OP_AZF;
                this.Dataset_OP_AZF.Tables[0].Merge(this.Item_Intermediario.Dataset_OP_AZF.Tables[0], false, MissingSchemaAction.Add);
            }
            else if (this.Item_Bruto != null)
            {
                this.Dataset_OP_AZF = this.Item_Bruto.Dataset_OP_AZF;
            }
            else if (this.Item_Intermediario != null)
            {
                this.Dataset_OP_AZF = this.Item_Intermediario.Dataset_OP_AZF;
            }

            // Purchases come from the raw item whenever it exists, so Lead_Time_Medio reflects
            // that item alone and ignores the intermediate one.
            if (this.Item_Bruto != null)
            {
                this.Dataset_Compras = _Consultar_Ultimas_Compras(this.Item_Bruto);
            }
            else if (this.Item_Intermediario != null)
            {
                this.Dataset_Compras = _Consultar_Ultimas_Compras(this.Item_Intermediario);
            }
        }

        /// <summary>
        /// Runs five procedures in a fixed order for one item, all keyed on Produto.Pkey, and sums
        /// one column from each result into the matching property. The detail DataSets are kept for
        /// Carregar to merge. A DBNull value in a summed column makes Convert.ToDecimal throw.
        /// </summary>
        private void _Consultar_Saldo(Saldo_Estoque objSaldo)
        {
            Stored_Procedure sql;

            sql = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Saldo");
            sql.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objSaldo.Produto.Pkey, false);

            myConexao.Carregar_Stored_Procedure(sql);
            objSaldo.Dataset_Saldos = sql.Retorno_DataSet;
            decimal totalSaldosFisicos = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_Saldos.Tables[0].Rows)
            {
                totalSaldosFisicos += Convert.ToDecimal(linha["Saldo_Fisico"]);
            }
            objSaldo.Saldo_Fisico = totalSaldosFisicos;

            //-------------------------------------//

            sql = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Empenhos");
            sql.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objSaldo.Produto.Pkey, false);

            myConexao.Carregar_Stored_Procedure(sql);
            objSaldo.Dataset_Empenhos = sql.Retorno_DataSet;
            decimal totalEmpenhos = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_Empenhos.Tables[0].Rows)
            {
                totalEmpenhos += Convert.ToDecimal(linha["stol_qty"]);
            }
            objSaldo.Saldo_Comprometido = totalEmpenhos;

            //-------------------------------------//
            sql = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Quarentena");
            sql.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objSaldo.Produto.Pkey, false);

            myConexao.Carregar_Stored_Procedure(sql);
            // Quarantine is not summed: only the first row is read, so an empty result throws
            // here.
            objSaldo.Saldo_Quarentena = Convert.ToDecimal(sql.Retorno_DataSet.Tables[0].Rows[0]["Saldo_Fisico"]);

            //-------------------------------------//

            sql = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Encomendado");
            sql.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, objSaldo.Produto.Pkey, false);

            myConexao.Carregar_Stored_Procedure(sql);
            objSaldo.Dataset_Encomendas = sql.Retorno_DataSet;
            decimal totalEncomendas = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_Encomendas.Tables[0].Rows)
            {
                totalEncomendas += Convert.ToDecimal(linha["Pendente"]);
            }
            objSaldo.Saldo_Encomendado = totalEncomendas;

            //-------------------------------------//

            sql = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_OP_AZF");
            // This procedure takes @pror_prod_fkey rather than @stoc_prod_fkey.
            sql.Adicionar_Parametro("@pror_prod_fkey", SqlDbType.Char, objSaldo.Produto.Pkey, false);

            myConexao.Carregar_Stored_Procedure(sql);
            objSaldo.Dataset_OP_AZF = sql.Retorno_DataSet;
            decimal totalOP_AZF = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_OP_AZF.Tables[0].Rows)
            {
                totalOP_AZF += Convert.ToDecimal(linha["Calculado_Pendente"]);
            }
            objSaldo.Saldo_OP_AZF = totalOP_AZF;
        }

        private DataSet _Consultar_Ultimas_Compras(Saldo_Estoque objSaldo)
        {
            Stored_Procedure sql;

            sql = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Ultimas_Compras");
            sql.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objSaldo.Produto.Pkey, false);

            myConexao.Carregar_Stored_Procedure(sql);
            if (sql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Takes Lead_Time_Medio from the last row returned. With no rows, the property
                // keeps its earlier value, which is 0 on a new instance.
                this.Lead_Time_Medio = Convert.ToInt32(sql.Retorno_DataSet.Tables[0].Rows[(sql.Retorno_DataSet.Tables[0].Rows.Count - 1)]["Lead_Time_Medio"]);
            }

            return sql.Retorno_DataSet;
        }
    }

}
