/*
 * Reads an order sheet and a price sheet, both already loaded into the first table of a DataSet
 * with columns F1, F2 and so on, into lists of Itens_Pedido and Itens_Preco. For an order, each of
 * four header values is found by a label in column F3, with its value in F4. Itens_Pedido reads
 * the item rows after the "EAN" header, then _Monta_Dados_Pedido turns the header values into
 * padded codes, loads their names through the business classes and copies codes, names and the
 * branch id onto every item. Itens_Preco reads client and product price rows and looks up their
 * names and, unless importing, the prices stored now.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using BriveVan.Negocios;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.SELREFEN
{
    /// <summary>
    /// Wraps one loaded sheet. Every reader scans only Tables[0] from the top on each call, so the
    /// ID_ methods can be called in any order and more than once.
    /// </summary>
    public class Dados_Planilha
    {
        public DataSet dataSet;        
        /// <summary>
        /// Branch id given at construction; it is only copied to each order item's Id_Filial in
        /// _Monta_Dados_Pedido.
        /// </summary>
        string id_Filial = string.Empty;       
        public Dados_Planilha(DataSet dataSet,string id_Filial)
        {
            this.dataSet = dataSet;
            this.id_Filial = id_Filial; 

        }

        /// <summary>
        /// Returns F4 of the first row whose trimmed F3 is the client-code label, or an empty
        /// string when no row has it; the three methods below do the same with their own labels.
        /// </summary>
        public string ID_Cliente()
        {
            string codigo_Cliente = string.Empty;

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                if (row["F3"].ToString().Trim() == "Código Cliente")
                {
                    codigo_Cliente = row["F4"].ToString().Trim();
                    break;
                }
            
            }

            return codigo_Cliente;
        }


        public string ID_Vendedor()
        {
            string codigo_Vendedor = string.Empty;

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                if (row["F3"].ToString().Trim() == "Vendedor")
                {
                    codigo_Vendedor = row["F4"].ToString().Trim();
                    break;
                }

            }

            return codigo_Vendedor;
        }

        public string ID_Transportadora()
        {
            string codigo_Transportadora = string.Empty;

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                if (row["F3"].ToString().Trim() == "Loja/CD")
                {
                    codigo_Transportadora = row["F4"].ToString().Trim();
                    break;
                }

            }

            return codigo_Transportadora;
        }


        public string ID_Condicao_Pagamento()
        {
            string codigo_Condicao_Pagamento = string.Empty;

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                if (row["F3"].ToString().Trim() == "Pagamento")
                {
                    codigo_Condicao_Pagamento = row["F4"].ToString().Trim();
                    break;
                }

            }

            return codigo_Condicao_Pagamento;
        }



        /// <summary>
        /// Item rows start on the row after the one whose F3 is "EAN" and end at the first later
        /// row with an empty F3. Rows before the header are ignored, and with no header the list
        /// stays empty.
        /// </summary>
        public List<Itens_Pedido> Itens_Pedido()
        {
            bool leitura = false;

            Itens_Pedido itens_Pedido;
            List<Itens_Pedido> lItens_Pedido = new List<Itens_Pedido>();


            foreach (DataRow row in dataSet.Tables[0].Rows)
            {

                if (row["F3"].ToString().Trim() == "EAN")
                {
                    leitura = true;
                }
                else
                {
                    if (leitura)
                    {
                        // A blank F3 ends the item block, so rows below it are never read.
                        if (row["F3"].ToString().Trim() == string.Empty)
                        {
                            break;
                        }


                        itens_Pedido = new Itens_Pedido();

                        itens_Pedido.Ean = row["F3"].ToString().Trim();
                        itens_Pedido.Codigo_Produto = row["F4"].ToString().Trim();
                        itens_Pedido.Descricao = row["F5"].ToString().Trim();

                        // F10 is parsed before the quantity check, so a non-numeric price throws
                        // even on a row that would be skipped.
                        itens_Pedido.Preco_Unitario = Convert.ToDouble(row["F10"].ToString().Trim());


                        // Rows with no quantity in F12 are left out. Example: F10 = 12.5 and F12 =
                        // 3 give Preco_Total 37.5, while the same row with F12 empty adds nothing.
                        if (row["F12"].ToString().Trim() != string.Empty)
                        {
                            itens_Pedido.Quantidade = Convert.ToDouble(row["F12"].ToString().Trim());

                            itens_Pedido.Preco_Total = itens_Pedido.Quantidade * itens_Pedido.Preco_Unitario;


                            lItens_Pedido.Add(itens_Pedido);


                        }
                    }

                }
            }

            // The header lookups run after the items are read and fill every item in place, so the
            // returned list carries client, seller, carrier, payment and branch data. A header
            // value that is not an integer makes this call throw.
            _Monta_Dados_Pedido(lItens_Pedido);
            return lItens_Pedido;

        }

        /// <summary>
        /// A row with an empty F1 switches reading on, each following row with F1 filled becomes
        /// one Itens_Preco, and the next empty F1 after at least one item ends the read. When
        /// Importar is true the stored prices are not fetched and stay 0.
        /// </summary>
        public List<Itens_Preco> Itens_Preco(bool Importar)
        {
            // One connection serves every client, product and price lookup in the loop and is
            // closed once after it.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            bool leitura = false;

            Itens_Preco itens_Preco;
            List<Itens_Preco> lItens_Preco = new List<Itens_Preco>();


            foreach (DataRow row in dataSet.Tables[0].Rows)
            {

                if (row["F1"].ToString().Trim() == "")
                {
                    if (lItens_Preco.Count > 0)
                    {
                        break;
                    }

                    leitura = true;
                }
                else
                {
                    if (leitura)
                    {
                        if (row["F1"].ToString().Trim() == string.Empty)
                        {
                            break;
                        }


                        itens_Preco = new Itens_Preco();

                        // F1 must parse as an integer and is padded to six digits before the
                        // client lookup, e.g. "42" becomes "000042"; a non-integer throws.
                        itens_Preco.Codigo_Cliente = Convert.ToInt32(row["F1"].ToString().Trim()).ToString("000000");
                        itens_Preco.Codigo_Produto = row["F2"].ToString().Trim();

                        var objCliente = new clsCliente(null, objConexao);
                        objCliente.Codigo = itens_Preco.Codigo_Cliente;
                        objCliente.Carregar_Por_Codigo();
                                                
                        // Names come from whatever the business objects hold after
                        // Carregar_Por_Codigo; the product's Pkey and the client's ID are then the
                        // keys for the stored price.
                        itens_Preco.Cliente_Nome = objCliente.Razao_Social;

                        var objProduto = new clsProduto(null, objConexao);
                        objProduto.Codigo = itens_Preco.Codigo_Produto;
                        objProduto.Carregar_Por_Codigo();

                        itens_Preco.Produto_Descricao = objProduto.Descricao;


                        // Starting at 0 means an import, or a client and product with no stored
                        // price, reports 0 as the current price.
                        double Preco_SP_Atual = 0;
                        double Preco_ES_Atual = 0;

                        if(!Importar)
                            Pegar_Preco_Venda_Atual(objConexao, objProduto.Pkey, objCliente.ID, ref Preco_SP_Atual, ref Preco_ES_Atual);

                        itens_Preco.Preco_SP_Atual = Preco_SP_Atual;
                        itens_Preco.Preco_ES_Atual = Preco_ES_Atual;

                        // A price cell that is empty or not numeric becomes 0 instead of stopping
                        // the read; F4 below is handled the same way.
                        try
                        {
                            itens_Preco.Preco_SP = Convert.ToDouble(row["F3"].ToString().Trim());
                        }
                        catch
                        {
                            itens_Preco.Preco_SP = 0;
                        }

                        try
                        {
                            itens_Preco.Preco_ES = Convert.ToDouble(row["F4"].ToString().Trim());
                        }
                        catch
                        {
                            itens_Preco.Preco_ES = 0;
                        }




                        lItens_Preco.Add(itens_Preco);


                    }
                }
            }

            objConexao.Fechar();

            return lItens_Preco;

        }




        /// <summary>
        /// Fills the two ref prices from the first Customer_Product_Price row for the client and
        /// product; with no row they keep the values passed in. Null ids become empty strings and
        /// single quotes are doubled before the ids go into the SQL text.
        /// </summary>
        void Pegar_Preco_Venda_Atual(ConexaoSqlClient objConexao, string idProduto, string idCliente, ref double Preco_SP_Atual, ref double Preco_ES_Atual)
        {
            DataSet dsPreco_Venda_Atual = new DataSet();
            System.Text.StringBuilder sbConsulta = new System.Text.StringBuilder();

            sbConsulta.Append(string.Format("select * from Customer_Product_Price where cupp_cust_fkey='{0}' and cupp_prod_fkey='{1}'", (idCliente ?? string.Empty).Replace("'", "''"), (idProduto ?? string.Empty).Replace("'", "''")));

            dsPreco_Venda_Atual = objConexao.Carregar_DataSet(sbConsulta.ToString());


            if (dsPreco_Venda_Atual.Tables[0].Rows.Count > 0)
            {
                Preco_SP_Atual = Convert.ToDouble(dsPreco_Venda_Atual.Tables[0].Rows[0]["cupp_price_sp"]);
                Preco_ES_Atual = Convert.ToDouble(dsPreco_Venda_Atual.Tables[0].Rows[0]["cupp_price_es"]);

            }

        }

        /// <summary>
        /// Builds the header codes from the sheet and loads their names on one connection, which is
        /// closed before the items are touched. Example: client "123" becomes "000123", seller "45"
        /// becomes "01001" + "0000045" = "010010000045", carrier "7" becomes "010007" and payment
        /// "30" becomes "010030". Each ID_ value must parse as an integer, so a missing label
        /// (empty string) throws here.
        /// </summary>
        public void _Monta_Dados_Pedido(List<Itens_Pedido> lItens_Pedido)
        { 
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            string Codigo_Cliente = Convert.ToInt32(ID_Cliente()).ToString("000000");
            
            clsCliente objCliente = new clsCliente(null, objConexao);
            objCliente.Codigo = Codigo_Cliente;
            objCliente.Carregar_Por_Codigo();
                        
            // The client's Fantasia is used here, whereas Itens_Preco takes Razao_Social.
            string cliente_Nome = objCliente.Fantasia;


            string Codigo_Vendedor = "01001" + Convert.ToInt32(ID_Vendedor()).ToString("0000000");

            clsVendedor objVendedor = new clsVendedor(null, objConexao);
            objVendedor.ID = Codigo_Vendedor;
            objVendedor.Carregar();

            string Vendedor = objVendedor.Fantasia;

            string Codigo_Transportadora = "01" + Convert.ToInt32(ID_Transportadora()).ToString("0000");

            clsTransportadora objTransportadora = new clsTransportadora(null, objConexao);
            objTransportadora.ID = Codigo_Transportadora;
            objTransportadora.Carregar();

            // The carrier's Fantasia goes into Fabricante_Nome and is written to
            // Transportadora_Nome below.
            string Fabricante_Nome = objTransportadora.Fantasia;


            string Codigo_Condicao_Pagamento = "01" + Convert.ToInt32(ID_Condicao_Pagamento()).ToString("0000");

            clsCondicao_Pagamento objCondicao_Pagamento = new clsCondicao_Pagamento(null, objConexao);
            objCondicao_Pagamento.ID = Codigo_Condicao_Pagamento;
            objCondicao_Pagamento.Carregar();

            string Condicao_Pagamento_Nome = objCondicao_Pagamento.Nome;


            objConexao.Fechar();

            // Every item gets the same header values; an empty list is left unchanged.
            foreach (Itens_Pedido i in lItens_Pedido)
            {
                i.Cliente_Codigo = Codigo_Cliente;
                i.Cliente_Nome = cliente_Nome;
                i.Vendedor_Codigo = Codigo_Vendedor;
                i.Vendedor_Nome = Vendedor;
                i.Transportadora_Codigo = Codigo_Transportadora;
                i.Transportadora_Nome = Fabricante_Nome;
                i.Condicao_Pagamento_Codigo = Codigo_Condicao_Pagamento;
                i.Condicao_Pagamento_Nome = Condicao_Pagamento_Nome;
                i.Id_Filial = id_Filial;


            }

        }

    }
    
    /// <summary>
    /// One row of the price sheet: the new SP and ES prices from F3 and F4, beside the stored ones
    /// in Preco_SP_Atual and Preco_ES_Atual, which stay 0 on import.
    /// </summary>
    public class Itens_Preco
    {
        public string Codigo_Produto { get; set; } = string.Empty;
        public string Produto_Descricao { get; set; } = string.Empty;

        public string Codigo_Cliente { get; set; } = string.Empty;
        public string Cliente_Nome { get; set; } = string.Empty;

        public double Preco_SP { get; set; } = 0;
        public double Preco_ES { get; set; } = 0;

        public double Preco_SP_Atual { get; set; } = 0;
        public double Preco_ES_Atual { get; set; } = 0;
    }

    /// <summary>
    /// One order line: Ean, Codigo_Produto, Descricao, price and quantity come from the item row,
    /// and the client, seller, payment, carrier and branch fields are filled afterwards from the
    /// sheet header.
    /// </summary>
    public class Itens_Pedido
    {
        public string Ean { get; set; } = string.Empty;
        public string Codigo_Produto { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public double Quantidade { get; set; } = 0;
        public double Preco_Unitario { get; set; } = 0;
        public double Preco_Lista { get; set; } = 0;
        public double Preco_Total { get; set; } = 0;
        public string Cliente_Codigo { get; set; } = string.Empty;
        public string Cliente_Nome { get; set; } = string.Empty;

        public string Vendedor_Codigo { get; set; } = string.Empty;
        public string Vendedor_Nome { get; set; } = string.Empty;

        public string Condicao_Pagamento_Codigo { get; set; } = string.Empty;
        public string Condicao_Pagamento_Nome { get; set; } = string.Empty;

        public string Transportadora_Codigo { get; set; } = string.Empty;
        public string Transportadora_Nome { get; set; } = string.Empty;

        public string Id_Filial { get; set; } = string.Empty;


    }



}
