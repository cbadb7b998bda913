/*
 * Works out per-item tax settings (ICMS, IPI, ISS, PIS and COFINS rates, situation codes and CFOP)
 * for a list of fiscal items, and spreads order-level freight, extra expenses, insurance and
 * discount across those items. Callers add items with Adicionar_Item, or let the invoice overload
 * load them, and then call one Calcular overload. Each overload reloads the branch and movement
 * type from the database, fills in origin and destination data, and hands over to _Calcular.
 * _Calcular copies that shared context onto every item and loads each item's matching fiscal-map
 * row through _Carregar_Mapa_Fiscal. It then resolves each setting in a fixed order of precedence:
 * first the movement type's linked exception, then the map row, then the product. The branch,
 * movement type, item list and UF/country fields are the state shared by these steps, and the
 * fiscal history texts found along the way are gathered into myHistoricos.
 */
using EVRANO;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    /// <summary>
    /// Holds the inputs and items of one tax calculation. The class keeps state between calls: the
    /// item list is never cleared here, so a second Calcular works on every item added so far.
    /// </summary>
    public class Calculo_Tributario : ClasseBaseConexao
    {
        /// <summary>
        /// Recomputed on every read by summing the items, so it always reflects the current list.
        /// On an empty list it is 0.
        /// </summary>
        public double Total_Produto { get { double soma = 0; foreach (Calculo_Tributario_Item item in myItens) { soma += item.Total_Produto; } return soma; } }
        public double Total_Servico { get { double soma = 0; foreach (Calculo_Tributario_Item item in myItens) { soma += item.Total_Servico; } return soma; } }
        /// <summary>
        /// _Calcular uses this sum as the denominator for apportioning freight, extra expenses,
        /// insurance and discount. Its value is read once before the apportioning loop starts.
        /// </summary>
        public double Total_Produto_e_Servico { get { double soma = 0; foreach (Calculo_Tributario_Item item in myItens) { soma = soma + item.Total_Produto + item.Total_Servico; } return soma; } }
        public double ICMS_Valor { get { return 0; } }

        /// <summary>
        /// Origin codes checked in the interstate ICMS branch. When an item's CST_Origem is in this
        /// list, the rate is fixed at 4 instead of the interstate table rate.
        /// </summary>
        private List<string> myCST_A_Importados = new List<string> { "1", "2", "3", "8" };
        /// <summary>
        /// Filled by _Adicionar_HIstorico, with no repeated ID and no repeated text.
        /// </summary>
        private List<Calculo_Tributario_Memo> myHistoricos = new List<Calculo_Tributario_Memo>();
        /// <summary>
        /// The caller may set these destination flags directly. The overloads that take a client or
        /// an invoice overwrite them from that record.
        /// </summary>
        public bool Nao_Contribuinte_ICMS { get; set; } = false;
        public bool Retem_ISSQN_Fonte { get; set; } = false;
        public bool Destinatario_SimplesNacional { get; set; } = false;
        public bool Emitente_ICMS_Simples_Nacional { get; set; } = false;
        public string UF_Origem { get; set; } = string.Empty;
        public string UF_Destino { get; set; } = string.Empty;
        public string Municipio_Origem { get; set; } = string.Empty;
        public string Pais_Destino { get; set; } = string.Empty;
        public string Pais_Origem { get; set; } = string.Empty;
        /// <summary>
        /// Items are added by Adicionar_Item or by the invoice overload and are changed in place by
        /// _Calcular.
        /// </summary>
        private List<Calculo_Tributario_Item> myItens = new List<Calculo_Tributario_Item>();
        /// <summary>
        /// Set only by _Inicializar_Filial and _Inicializar_Tipo_Movimento. _Calcular dereferences
        /// both without a null check, so one of those initializers must run first.
        /// </summary>
        private clsFilial myFilial = null;
        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Copied from the Calcular arguments. The first flag gates the whole ICMS rate and base
        /// pass, and the second gates the PIS/COFINS pass.
        /// </summary>
        private bool myReajustar_ICMS { get; set; } = false;
        private bool myReajustar_PIS_COFINS { get; set; } = false;
        /// <summary>
        /// These order-level amounts are apportioned across the items by _Calcular, and only when
        /// they are greater than zero.
        /// </summary>
        public double Total_Frete { get; set; } = 0;
        public double Total_Despesas_Acessorias { get; set; } = 0;
        public double Total_Seguro { get; set; } = 0;
        public double Total_Desconto { get; set; } = 0;
        public double Desconto_ICMS { get; set; } = 0;

        public Calculo_Tributario(BriveVan.Objetos.clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Items added here are calculated only when a Calcular overload runs afterwards.
        /// </summary>
        public void Adicionar_Item(Calculo_Tributario_Item item)
        {
            myItens.Add(item);
        }

        /// <summary>
        /// Loads a fresh branch record by ID through the shared connection, so the caller's object
        /// supplies only the key. Loading the branch overwrites the origin UF, municipality and
        /// country.
        /// </summary>
        private void _Inicializar_Filial(string sID)
        {
            myFilial = new clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myFilial.ID = sID;
            myFilial.Carregar();
            UF_Origem = myFilial.Endereco.UF;
            // Stored in upper case, so every item receives the municipality name in a single
            // casing.
            Municipio_Origem = myFilial.Endereco.Cidade_Nome.ToUpper();
            Pais_Origem = myFilial.Endereco.Cidade.Pais_Nome;
            // The issuer counts as Simples Nacional under either of the two regime values. This
            // flag later sets the interstate ICMS base percentage to 0.
            Emitente_ICMS_Simples_Nacional = myFilial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || myFilial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Sublimite_Receita_Bruta;
        }

        /// <summary>
        /// Reloads the movement type by its key, so _Calcular sees the stored configuration and not
        /// the caller's in-memory copy.
        /// </summary>
        private void _Inicializar_Tipo_Movimento(string sID)
        {
            myTipo_Movimento = new clsTipo_Movimento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myTipo_Movimento.Pkey = sID;
            myTipo_Movimento.Carregar();
        }

        /// <summary>
        /// This overload takes no client, so the destination UF and country stay as the caller set
        /// them. When they are blank, _Calcular falls back to the origin values, and the operation
        /// is then treated as one within the same state.
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, clsFilial filial, clsTipo_Movimento tipo_movimento)
        {
            myReajustar_ICMS = bReajustar_ICMS;
            myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;
            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);
            _Calcular();
        }

        /// <summary>
        /// Same as the overload above, but it also reloads the client and takes the destination UF,
        /// country and contributor, ISS-retention and Simples flags from the client's commercial
        /// address and record.
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, clsFilial filial, clsTipo_Movimento tipo_movimento, clsCliente cliente)
        {
            myReajustar_ICMS = bReajustar_ICMS;
            myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;
            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);
            // A new client object is loaded by ID, so only cliente.ID is read from the argument.
            clsCliente obj_cliente = new clsCliente(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            obj_cliente.ID = cliente.ID;
            obj_cliente.Carregar();
            UF_Destino = obj_cliente.Endereco_Comercial.UF;
            Pais_Destino = obj_cliente.Endereco_Comercial.Cidade.Pais_Nome;
            Nao_Contribuinte_ICMS = obj_cliente.Nao_Contribuinte_ICMS;
            Retem_ISSQN_Fonte = obj_cliente.ISSQN_Retido_Fonte;
            Destinatario_SimplesNacional = obj_cliente.Simples_Nacional;
            _Calcular();
        }

        /// <summary>
        /// Rebuilds the calculation from a stored own invoice. ICMS rates are kept as stored, and
        /// PIS/COFINS are always recalculated.
        /// </summary>
        public void Calcular(clsNota_Fiscal_Propria nota_fiscal_propria)
        {
            myReajustar_ICMS = false;
            myReajustar_PIS_COFINS = true;
            // The invoice is reloaded by Pkey. Its branch, movement type, recipient and items all
            // come from the database copy.
            clsNota_Fiscal_Propria obj_nota_fiscal = new clsNota_Fiscal_Propria(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            obj_nota_fiscal.Pkey = nota_fiscal_propria.Pkey;
            obj_nota_fiscal.ID = obj_nota_fiscal.ID;
            obj_nota_fiscal.Carregar();
            _Inicializar_Filial(obj_nota_fiscal.Filial_ID);
            _Inicializar_Tipo_Movimento(obj_nota_fiscal.Tipo_Movimento_ID);
            UF_Destino = obj_nota_fiscal.Destinatario.Endereco.UF;
            Pais_Destino = obj_nota_fiscal.Destinatario.Endereco.Cidade.Pais_Nome;
            Nao_Contribuinte_ICMS = obj_nota_fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS;
            Retem_ISSQN_Fonte = obj_nota_fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte;
            Destinatario_SimplesNacional = obj_nota_fiscal.Destinatario.Cliente.Simples_Nacional;
            // Each invoice line becomes a new item that is appended to myItens. Items already in
            // the list stay, and they are calculated together with these.
            foreach (clsNota_Fiscal_Propria_Item nfItem in obj_nota_fiscal.Itens)
            {
                Calculo_Tributario_Item item = new Calculo_Tributario_Item(nfItem, mySessao, myConexao);
                item.ICMS_Aliquota = nfItem.ICMS_Aliquota;
                // The invoice stores a reduction, while the item expects the share of the value
                // that forms the base. For example, a reduction of 30 gives a base percentage of
                // 70.
                item.ICMS_BaseCalculo_Aliquota = 100 - nfItem.ICMS_Reducao_Aliquota;
                item.IPI_Aliquota = nfItem.IPI_Aliquota;
                item.ISS_Aliquota = nfItem.ISS_Aliquota;
                item.Quantidade = nfItem.Quantidade;
                item.Unitario = nfItem.Valor_Unitario;
                // These codes come from the invoice line, and _Carregar_Mapa_Fiscal matches map
                // rows against CST_Origem before the CST pass replaces it.
                item.CST_Origem = nfItem.CST_ICMS_Origem.ID;
                item.CST_ICMS = nfItem.CST_ICMS.ID;
                item.CSOSN = nfItem.CSOSN.ID;
                item.Soma_No_Total_NF = nfItem.Item_Entra_Total_Nota;
                myItens.Add(item);
            }
            _Calcular();
        }

        /// <summary>
        /// Runs the passes in a fixed order. Context is pushed onto the items, map rows are loaded,
        /// then ICMS, CST/CSOSN, IPI, ISS and PIS/COFINS are resolved, extra amounts are
        /// apportioned, CFOP is finalised, discount flags are copied and histories are collected.
        /// Later passes read values that earlier passes wrote.
        /// </summary>
        private void _Calcular()
        {
            // A blank destination becomes the origin, so every later check treats the operation as
            // taking place within the same state and country.
            if (UF_Destino.IsNullOrWhiteSpace()) UF_Destino = UF_Origem;
            if (Pais_Destino.IsNullOrWhiteSpace()) Pais_Destino = Pais_Origem;
            // Partilha is enabled only when all three hold: the movement type is a sale/billing,
            // the recipient is an ICMS non-contributor, and the UFs differ.
            bool calcular_partilha = false;
            if (myTipo_Movimento.Movimento_de_Venda_Faturamento)
            {
                if (Nao_Contribuinte_ICMS && UF_Destino != UF_Origem)
                {
                    calcular_partilha = true;
                }
            }
            // Copies the shared context onto each item. This must come before
            // _Carregar_Mapa_Fiscal and before any per-item calculation that reads these fields.
            foreach (Calculo_Tributario_Item item in myItens)
            {
                item.Filial = myFilial;
                item.Municipio_Origem = Municipio_Origem;
                item.Destinatario_SimplesNacional = Destinatario_SimplesNacional;
                item.Emitente_ICMS_Simples_Nacional = Emitente_ICMS_Simples_Nacional;
                item.Calcular_Partilha_Nao_Contribuinte = calcular_partilha;
                item.UF_Origem = UF_Origem;
                item.UF_Destino = UF_Destino;
                item.Tipo_Movimento = myTipo_Movimento;
                item.MOTY_FRETE_na_Base_ICMS = myTipo_Movimento.Frete_Base_ICMS;
                item.MOTY_FRETE_na_Base_IPI = myTipo_Movimento.Frete_Base_IPI;
                item.MOTY_Calcular_ICMS_ST = myTipo_Movimento.Calcular_ICMS_ST;
                item.CFOP_Natureza_Operacao = myTipo_Movimento.Natureza_Operacao;
                // Sets a first CFOP from the movement type: the internal one for the same UF, the
                // interstate one for another UF in the same country, and the foreign-operation one
                // for another country. The CFOP pass further down may replace it.
                if (Pais_Origem == Pais_Destino)
                {
                    if (item.UF_Origem == item.UF_Destino)
                    {
                        item.CFOP = myTipo_Movimento.CFOP_Interno;
                    }
                    else
                    {
                        item.CFOP = myTipo_Movimento.CFOP_Interestadual;
                    }
                }
                else
                {
                    item.CFOP = myTipo_Movimento.CFOP_Operacao_Exterior;
                }
            }
            // Loads map rows now, because every later pass reads item.Mapa_Fiscal_Aplicado to
            // decide between map and product values.
            _Carregar_Mapa_Fiscal();
            // ICMS rates and base are recalculated only when the movement type debits or credits
            // ICMS, the destination UF is not "EX", and readjusting was requested. When the
            // movement type does not debit or credit ICMS, the else branch zeroes them. In the
            // remaining cases the items keep their current values.
            if (myTipo_Movimento.Debitar_Creditar_ICMS)
            {
                if (UF_Destino != "EX")
                {
                    if (myReajustar_ICMS)
                    {
                        foreach(Calculo_Tributario_Item item in myItens)
                        {
                            // Service items get a zero ICMS rate, base and IVA, along with fixed
                            // situation codes. The CST pass below sets CST_Origem, CST_ICMS and
                            // CSOSN again for every item, services included.
                            if (item.Eh_Servico)
                            {
                                item.ICMS_Aliquota = 0;
                                item.ICMS_BaseCalculo_Aliquota = 0;
                                item.IVA_Aliquota = 0;
                                item.CST_Origem = "0";
                                item.CST_ICMS = "41";
                                item.CSOSN = "400";
                            }
                            else
                            {
                                double aliq = item.Produto.ICMS_Aliquota;
                                // The interstate rate is looked up for every product item,
                                // including same-UF cases where it is not used.
                                double aliq_interestadual = UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, item.NCM);
                                // Rate precedence is the forced exception rate, then the map rate,
                                // then a rule by UF. The code treats double.MinValue in the map as
                                // "no value given".
                                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_ICMS_Aliquota)
                                {
                                    item.ICMS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.ICMS_Aliquota;
                                }
                                else
                                {
                                    if (item.Mapa_Fiscal_Aplicado.ICMS_Aliquota != double.MinValue)
                                    {
                                        item.ICMS_Aliquota = item.Mapa_Fiscal_Aplicado.ICMS_Aliquota;
                                    }
                                    else
                                    {
                                        // When no exception or map rate applies: for an interstate
                                        // operation the rate is 4 for origins in
                                        // myCST_A_Importados and the table rate otherwise. For the
                                        // same UF, the product's own rate is used.
                                        if (UF_Destino != UF_Origem)
                                        {
                                            // Reads CST_Origem as it stands at this point, which
                                            // is the value from the invoice line or the caller,
                                            // before the CST pass below replaces it.
                                            if (myCST_A_Importados.Contains(item.CST_Origem))
                                            {
                                                item.ICMS_Aliquota = 4;
                                            }
                                            else
                                            {
                                                item.ICMS_Aliquota = aliq_interestadual;
                                            }
                                        }
                                        else
                                        {
                                            item.ICMS_Aliquota = aliq;
                                        }
                                    }
                                }
                                // The product's base percentage is used only for same-UF
                                // operations. Interstate operations use bc_aliq, which is 100, or
                                // 0 when the issuer is Simples Nacional.
                                double reducao_base = item.Produto.ICMS_Base_Calculo;
                                double bc_aliq = 100;
                                if (Emitente_ICMS_Simples_Nacional)
                                {
                                    bc_aliq = 0;
                                }
                                // The base percentage follows the same precedence as the rate:
                                // forced exception value, then map value, then the UF rule. For
                                // example, an interstate sale by a Simples issuer with no
                                // exception or map value gets a base of 0.
                                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_ICMS_BC_Aliquota)
                                {
                                    item.ICMS_BaseCalculo_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.ICMS_BC_Aliquota;
                                }
                                else
                                {
                                    if (item.Mapa_Fiscal_Aplicado.ICMS_Base != double.MinValue)
                                    {
                                        item.ICMS_BaseCalculo_Aliquota = item.Mapa_Fiscal_Aplicado.ICMS_Base;
                                    }
                                    else
                                    {
                                        if (UF_Destino != UF_Origem) item.ICMS_BaseCalculo_Aliquota = bc_aliq; else item.ICMS_BaseCalculo_Aliquota = reducao_base;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The movement type does not debit or credit ICMS, so rate, base and IVA are
                // zeroed for every item whatever the readjust flag says.
                foreach(Calculo_Tributario_Item item in myItens)
                {
                    item.ICMS_BaseCalculo_Aliquota = 0;
                    item.ICMS_Aliquota = 0;
                    item.IVA_Aliquota = 0;
                }
            }
            // Runs for every item whether or not ICMS was recalculated. Each of the three codes
            // comes from the exception, then the map, then the product.
            foreach(Calculo_Tributario_Item item in myItens)
            {
                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS_Origem != null)
                {
                    item.CST_Origem = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS_Origem.ID;
                }
                else
                {
                    if (!item.Mapa_Fiscal_Aplicado.CST_A.IsNullOrWhiteSpace())
                    {
                        item.CST_Origem = item.Mapa_Fiscal_Aplicado.CST_A;
                    }
                    else
                    {
                        item.CST_Origem = item.Produto.CST_Origem.ID;
                    }
                }
                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS != null)
                {
                    item.CST_ICMS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS.ID;
                }
                else
                {
                    if (!item.Mapa_Fiscal_Aplicado.CST_B.IsNullOrWhiteSpace())
                    {
                        item.CST_ICMS = item.Mapa_Fiscal_Aplicado.CST_B;
                    }
                    else
                    {
                        item.CST_ICMS = item.Produto.CST_ICMS.ID;
                    }
                }
                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CSOSN != null)
                {
                    item.CSOSN = myTipo_Movimento.Excecao_Fiscal_Vinculada.CSOSN.ID;
                }
                else
                {
                    if (!item.Mapa_Fiscal_Aplicado.CSOSN.IsNullOrWhiteSpace())
                    {
                        item.CSOSN = item.Mapa_Fiscal_Aplicado.CSOSN;
                    }
                    else
                    {
                        // CSOSN is the only code here with a null check on the product. When the
                        // product has none and nothing else applies, the item keeps its previous
                        // CSOSN.
                        if (item.Produto.CSOSN != null) item.CSOSN = item.Produto.CSOSN.ID;
                    }
                }
            }
            // When the movement type debits or credits IPI, the rate and CST follow the exception,
            // then the map, then the product. When it does not, the else branch zeroes the rate
            // and takes the CST from the movement type.
            if (myTipo_Movimento.Debitar_Creditar_IPI)
            {
                foreach(Calculo_Tributario_Item item in myItens)
                {
                    item.MOTY_IPI_na_Base_ICMS = myTipo_Movimento.IPI_na_Base_ICMS;
                    // The enquadramento code comes only from the product here. When the product
                    // has none, the item gets an empty string.
                    if (item.Produto.SPED_Codigo_Enquadramento_IPI != null) item.CENQ_IPI = item.Produto.SPED_Codigo_Enquadramento_IPI.ID; else item.CENQ_IPI = string.Empty;
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_IPI_Aliquota)
                    {
                        item.IPI_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.IPI_Aliquota;
                    }
                    else
                    {
                        if (item.Mapa_Fiscal_Aplicado.IPI_Aliquota != double.MinValue)
                        {
                            item.IPI_Aliquota = item.Mapa_Fiscal_Aplicado.IPI_Aliquota;
                        }
                        else
                        {
                            item.IPI_Aliquota = item.Produto.IPI_Aliquota;
                        }
                    }
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_IPI != null)
                    {
                        item.CST_IPI = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_IPI.ID;
                    }
                    else
                    {
                        if (!item.Mapa_Fiscal_Aplicado.CST_IPI.IsNullOrWhiteSpace())
                        {
                            item.CST_IPI = item.Mapa_Fiscal_Aplicado.CST_IPI;
                        }
                        else
                        {
                            // When the product has no CST_IPI and nothing else applies, the item
                            // keeps its previous CST_IPI.
                            if (item.Produto.CST_IPI != null) item.CST_IPI = item.Produto.CST_IPI.ID;
                        }
                    }
                }
            }
            else
            {
                foreach(Calculo_Tributario_Item item in myItens)
                {
                    item.IPI_Aliquota = 0;
                    item.CST_IPI = myTipo_Movimento.CST_IPI.ID;
                    // Here the movement type's enquadramento code wins over the product's, and an
                    // empty string is the last fallback.
                    if (myTipo_Movimento.SPED_Codigo_Enquadramento_IPI != null) item.CENQ_IPI = myTipo_Movimento.SPED_Codigo_Enquadramento_IPI.ID; else if (item.Produto.SPED_Codigo_Enquadramento_IPI != null) item.CENQ_IPI = item.Produto.SPED_Codigo_Enquadramento_IPI.ID; else item.CENQ_IPI = string.Empty;
                }
            }
            // ISS is only ever zeroed here. When the movement type calculates ISS, the item keeps
            // the rate it already had.
            if (!myTipo_Movimento.Calcular_ISS)
            {
                foreach(Calculo_Tributario_Item item in myItens)
                {
                    item.ISS_Aliquota = 0;
                }
            }
            // Runs only for recalculation. Calls with the flag false and the invoice overload
            // behave differently, because the invoice overload always sets it true. PIS and COFINS
            // are resolved independently, each with its own debit/credit switch.
            if (myReajustar_PIS_COFINS)
            {
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    if (myTipo_Movimento.Debitar_Creditar_PIS)
                    {
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_PIS_Aliquota)
                        {
                            item.PIS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.PIS_Aliquota;
                        }
                        else
                        {
                            if (item.Mapa_Fiscal_Aplicado.PIS_Aliquota != double.MinValue)
                            {
                                item.PIS_Aliquota = item.Mapa_Fiscal_Aplicado.PIS_Aliquota;
                            }
                            else
                            {
                                item.PIS_Aliquota = item.Produto.PIS_Aliquota;
                            }
                        }
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_PIS != null)
                        {
                            item.CST_PIS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_PIS.ID;
                        }
                        else
                        {
                            if (!item.Mapa_Fiscal_Aplicado.CST_PIS.IsNullOrWhiteSpace())
                            {
                                item.CST_PIS = item.Mapa_Fiscal_Aplicado.CST_PIS;
                            }
                            else
                            {
                                item.CST_PIS = item.Produto.CST_PIS.ID;
                            }
                        }
                    }
                    else
                    {
                        // When the movement type does not debit or credit PIS, the rate becomes 0
                        // and the CST comes from the movement type. COFINS follows the same rule
                        // in its own else branch.
                        item.PIS_Aliquota = 0;
                        item.CST_PIS = myTipo_Movimento.CST_PIS.ID;
                    }
                    if (myTipo_Movimento.Debitar_Creditar_COFINS)
                    {
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_COFINS_Aliquota)
                        {
                            item.COFINS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.COFINS_Aliquota;
                        }
                        else
                        {
                            if (item.Mapa_Fiscal_Aplicado.COFINS_Aliquota != double.MinValue)
                            {
                                item.COFINS_Aliquota = item.Mapa_Fiscal_Aplicado.COFINS_Aliquota;
                            }
                            else
                            {
                                item.COFINS_Aliquota = item.Produto.COFINS_Aliquota;
                            }
                        }
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_COFINS != null)
                        {
                            item.CST_COFINS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_COFINS.ID;
                        }
                        else
                        {
                            if (!item.Mapa_Fiscal_Aplicado.CST_COFINS.IsNullOrWhiteSpace())
                            {
                                item.CST_COFINS = item.Mapa_Fiscal_Aplicado.CST_COFINS;
                            }
                            else
                            {
                                item.CST_COFINS = item.Produto.CST_COFINS.ID;
                            }
                        }
                    }
                    else
                    {
                        item.COFINS_Aliquota = 0;
                        item.CST_COFINS = myTipo_Movimento.CST_COFINS.ID;
                    }
                }
            }
            // The total is taken once so that every share in the loop uses the same denominator.
            // When it is 0 or less, nothing is apportioned and the items keep their previous
            // apportioned values.
            double soma_total_produto_servico_item = Total_Produto_e_Servico;
            double soma_total_frete_itens = 0;
            double soma_despesas_acessorias_itens = 0;
            double soma_seguro_itens = 0;
            double soma_desconto_itens = 0;
            // Apportions each order-level amount by the item's share of the products-and-services
            // total, rounded to cents away from zero. The last item takes the remainder, so the
            // shares always add up to the order amount. For example, freight of 10.00 over three
            // items of 100 each gives 33.33, 33.33 and 10.00 − 66.66 = 3.34.
            for (int idx = 1; idx <= myItens.Count; idx++)
            {
                Calculo_Tributario_Item item = myItens[idx - 1];
                double valor_item = 0;
                if (soma_total_produto_servico_item > 0)
                {
                    ///********** FRETE **********///
                    if (Total_Frete > 0)
                    {
                        valor_item = 0;
                        // A single item takes the whole amount with no rounding.
                        if (myItens.Count == 1)
                        {
                            valor_item = Total_Frete;
                        }
                        else if (idx < myItens.Count)
                        {
                            valor_item = (item.Total_Produto + item.Total_Servico) / soma_total_produto_servico_item * Total_Frete;
                            valor_item = Math.Round(valor_item, 2, MidpointRounding.AwayFromZero);
                            soma_total_frete_itens += valor_item;
                        }
                        else if (myItens.Count > 1 && idx == myItens.Count)
                        {
                            // This remainder absorbs the rounding of the earlier items and can
                            // differ from a proportional share by a few cents.
                            valor_item = Total_Frete - soma_total_frete_itens;
                        }
                        item.Frete_Rateado = valor_item;
                    }
                    ///********** DESPESAS ACESSORIAS **********///
                    if (Total_Despesas_Acessorias > 0)
                    {
                        valor_item = 0;
                        if (myItens.Count == 1)
                        {
                            valor_item = Total_Despesas_Acessorias;
                        }
                        else if (idx < myItens.Count)
                        {
                            valor_item = (item.Total_Produto + item.Total_Servico) / soma_total_produto_servico_item * Total_Despesas_Acessorias;
                            valor_item = Math.Round(valor_item, 2, MidpointRounding.AwayFromZero);
                            soma_despesas_acessorias_itens += valor_item;
                        }
                        else if (myItens.Count > 1 && idx == myItens.Count)
                        {
                            valor_item = Total_Despesas_Acessorias - soma_despesas_acessorias_itens;
                        }
                        item.Despesas_Acessorias_Rateado = valor_item;
                    }
                    ///********** SEGURO **********///
                    if (Total_Seguro > 0)
                    {
                        valor_item = 0;
                        if (myItens.Count == 1)
                        {
                            valor_item = Total_Seguro;
                        }
                        else if (idx < myItens.Count)
                        {
                            valor_item = (item.Total_Produto + item.Total_Servico) / soma_total_produto_servico_item * Total_Seguro;
                            valor_item = Math.Round(valor_item, 2, MidpointRounding.AwayFromZero);
                            soma_seguro_itens += valor_item;
                        }
                        else if (myItens.Count > 1 && idx == myItens.Count)
                        {
                            valor_item = Total_Seguro - soma_seguro_itens;
                        }
                        item.Seguro_Rateado = valor_item;
                    }
                    ///********** DESCONTO **********///
                    if (Total_Desconto > 0)
                    {
                        valor_item = 0;
                        if (myItens.Count == 1)
                        {
                            valor_item = Total_Desconto;
                        }
                        else if (idx < myItens.Count)
                        {
                            valor_item = (item.Total_Produto + item.Total_Servico) / soma_total_produto_servico_item * Total_Desconto;
                            valor_item = Math.Round(valor_item, 2, MidpointRounding.AwayFromZero);
                            soma_desconto_itens += valor_item;
                        }
                        else if (myItens.Count > 1 && idx == myItens.Count)
                        {
                            valor_item = Total_Desconto - soma_desconto_itens;
                        }
                        item.Desconto_Rateado = valor_item;
                    }
                }
            }
            // Final CFOP pass. For domestic operations the map's CFOP wins over the exception's
            // CFOP, which is the opposite of the precedence used for rates. When neither is set,
            // the item keeps the CFOP from the first pass.
            foreach(Calculo_Tributario_Item item in myItens)
            {
                if (Pais_Origem == Pais_Destino)
                {
                    if (UF_Origem == UF_Destino)
                    {
                        if (!item.Mapa_Fiscal_Aplicado.CFOP_NoEstado.IsNullOrWhiteSpace())
                        {
                            item.CFOP = item.Mapa_Fiscal_Aplicado.CFOP_NoEstado;
                            item.CFOP_Natureza_Operacao = item.Mapa_Fiscal_Aplicado.CFOP_Descricao_NoEstado;
                        } else if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Dentro_UF != null)
                        {
                            item.CFOP = myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Dentro_UF.ID;
                            item.CFOP_Natureza_Operacao = myTipo_Movimento.Excecao_Fiscal_Vinculada.Natureza_Operacao_Dentro_UF;
                        }
                    }
                    else
                    {
                        if (!item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado.IsNullOrWhiteSpace())
                        {
                            item.CFOP = item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado;
                            item.CFOP_Natureza_Operacao = item.Mapa_Fiscal_Aplicado.CFOP_Descricao_ForaEstado;
                        } else if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Fora_UF != null)
                        {
                            item.CFOP = myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Fora_UF.ID;
                            item.CFOP_Natureza_Operacao = myTipo_Movimento.Excecao_Fiscal_Vinculada.Natureza_Operacao_Fora_UF;
                        }
                    }
                }
                else
                {
                    // Foreign operations always use the movement type's foreign CFOP and nature,
                    // and neither the map nor the exception is consulted.
                    item.CFOP = myTipo_Movimento.CFOP_Operacao_Exterior;
                    item.CFOP_Natureza_Operacao = myTipo_Movimento.Natureza_Operacao;
                }
            }
            // The four discount flags are copied only when at least one of them is set. Otherwise
            // the items keep whatever values they already had.
            if (myTipo_Movimento.Descontar_ICMS_Orgaos_Publicos ||
                myTipo_Movimento.Descontar_Zona_Franca_ICMS ||
                myTipo_Movimento.Descontar_Zona_Franca_PIS ||
                myTipo_Movimento.Descontar_Zona_Franca_COFINS)
            {
                foreach(Calculo_Tributario_Item item in myItens)
                {
                    item.MOTY_Descontar_ICMS_Orgaos_Publicos = myTipo_Movimento.Descontar_ICMS_Orgaos_Publicos;
                    item.MOTY_Descontar_Zona_Franca_ICMS = myTipo_Movimento.Descontar_Zona_Franca_ICMS;
                    item.MOTY_Descontar_Zona_Franca_PIS = myTipo_Movimento.Descontar_Zona_Franca_PIS;
                    item.MOTY_Descontar_Zona_Franca_COFINS = myTipo_Movimento.Descontar_Zona_Franca_COFINS;
                }
            }
            // History order decides which entry wins when two texts are equal: the movement-type
            // exception first, then the branch exception, then each item's map row in list order.
            if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null) _Adicionar_HIstorico(myTipo_Movimento.Excecao_Fiscal_Vinculada.ID);
            if (myFilial.Excecao_Fiscal != null) _Adicionar_HIstorico(myFilial.Excecao_Fiscal.ID);
            foreach(Calculo_Tributario_Item item in myItens)
            {
                if (!item.Mapa_Fiscal_Aplicado.Hifs_Pkey.IsNullOrWhiteSpace()) _Adicionar_HIstorico(item.Mapa_Fiscal_Aplicado.Hifs_Pkey);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal in the statements
        /// built below. A null input stays null.
        /// </summary>
        private static string _Escapar_Sql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Picks at most one fiscal-map row for each item. SQL narrows the rows by movement type,
        /// UF, Simples status, contributor status, branch and manufactured flag, and sorts the most
        /// specific rows first. The C# loop then takes the first row whose NCM, origin and fiscal
        /// differentiator are either empty or equal to the item's.
        /// </summary>
        private void _Carregar_Mapa_Fiscal()
        {
            StringBuilder where = new StringBuilder();
            // The same-state and interstate branches accept different single-letter UF codes in
            // addition to the actual UF, which is the origin for the same state and the
            // destination otherwise.
            if (UF_Destino == UF_Origem) where.Append("mtex_uf IN ('S', 'D', '" + _Escapar_Sql(UF_Origem) + "') AND "); else where.Append("mtex_uf IN ('S', 'F', '" + _Escapar_Sql(UF_Destino) + "') AND ");
            // 'I' is accepted in both the Simples and the contributor filters, so rows holding it
            // match either way.
            if (Destinatario_SimplesNacional) where.Append("mtex_sn IN ('S', 'I') AND "); else where.Append("mtex_sn IN ('N', 'I') AND ");
            if (Nao_Contribuinte_ICMS) where.Append("mtex_cf IN ('S', 'I') AND "); else where.Append("mtex_cf IN ('N', 'I') AND ");
            where.Append("(ISNULL(mtex_filial, '') = '' OR ISNULL(mtex_filial, '') = '" + _Escapar_Sql(myFilial.ID) + "') AND ");
            // The shared filter is built once. Only the manufactured clause differs per item, and
            // one query is run for each item.
            foreach (Calculo_Tributario_Item item in myItens)
            {
                string where_final;
                if (item.Fabricado) where_final = string.Format("{0} mtex_pf IN ('S', 'I')", where); else where_final = string.Format("{0} mtex_pf IN ('N', 'I')", where);
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT Historicos_Fiscais.*, mtex_ncm, mtex_origem, mtex_diferenciador_fiscal ");
                sql.Append("FROM Moviment_Type_Exception ");
                sql.Append("INNER JOIN Historicos_Fiscais ON mtex_hifs_id = hifs_id ");
                sql.Append("WHERE mtex_moty_fkey = '" + _Escapar_Sql(myTipo_Movimento.Pkey) + "' AND " + where_final);
                // Sorting by field length puts rows with longer UF, NCM, origin and differentiator
                // values first. Together with the break below, this makes the most specific
                // matching row the one that is applied.
                sql.Append(" ORDER BY LEN(ISNULL(mtex_uf, '')) DESC, LEN(ISNULL(mtex_ncm, '')) DESC, LEN(ISNULL(mtex_origem, '')) DESC, LEN(ISNULL(mtex_diferenciador_fiscal, '')) DESC");
                System.Data.DataSet ds = myConexao.Carregar_DataSet(sql.ToString());
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row starts a new empty map. Because the loop breaks on the first match,
                    // a matched map is never replaced. When no row matches, the item keeps the
                    // empty map from the last row. When the query returns no rows, the map is left
                    // untouched.
                    item.Mapa_Fiscal_Aplicado = new clsMapa_Fiscal_Aplicado();
                    // Both the row's NCM and the item's NCM go through CALTARIX_Pegar_Numeros, so
                    // they are compared in that form. An empty result acts as a wildcard.
                    string ncm = dr["mtex_ncm"].ToString().CALTARIX_Pegar_Numeros();
                    string origem = dr["mtex_origem"].ToString().Trim();
                    string diferenciador = dr["mtex_diferenciador_fiscal"].ToString().Trim();
                    // All three conditions must hold: NCM, then origin, then differentiator. Each
                    // one passes when the row's field is empty or equal to the item's value.
                    // Origin is compared against the item's CST_Origem at the time of loading.
                    if (ncm == string.Empty || ncm == item.NCM.CALTARIX_Pegar_Numeros())
                        if (origem == string.Empty || origem == item.CST_Origem)
                            if (diferenciador == string.Empty || diferenciador == item.Diferenciador_Fiscal)
                            {
                                item.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa = true;
                                item.Mapa_Fiscal_Aplicado.Hifs_Pkey = dr["hifs_id"].ToString();
                                if (!dr["hifs_cfop_alternativo"].ToString().IsNullOrWhiteSpace())
                                {
                                    item.Mapa_Fiscal_Aplicado.CFOP_NoEstado = dr["hifs_cfop_alternativo"].ToString();
                                    item.Mapa_Fiscal_Aplicado.CFOP_Descricao_NoEstado = dr["hifs_cfop_desc"].ToString();
                                }
                                if (!dr["hifs_cfop_outs"].ToString().IsNullOrWhiteSpace())
                                {
                                    item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado = dr["hifs_cfop_outs"].ToString();
                                    item.Mapa_Fiscal_Aplicado.CFOP_Descricao_ForaEstado = dr["hifs_cfop_outs_desc"].ToString();
                                }
                                // Rates are copied only when the column is not null. Otherwise the
                                // map keeps its default, which the rate passes compare with
                                // double.MinValue.
                                if (!dr["hifs_base_icms"].Equals(System.DBNull.Value)) item.Mapa_Fiscal_Aplicado.ICMS_Base = Convert.ToDouble(dr["hifs_base_icms"]);
                                if (!dr["hifs_icms"].Equals(System.DBNull.Value)) item.Mapa_Fiscal_Aplicado.ICMS_Aliquota = Convert.ToDouble(dr["hifs_icms"]);
                                if (!dr["hifs_aliquota_pis"].Equals(System.DBNull.Value)) item.Mapa_Fiscal_Aplicado.PIS_Aliquota = Convert.ToDouble(dr["hifs_aliquota_pis"]);
                                if (!dr["hifs_aliquota_cofins"].Equals(System.DBNull.Value)) item.Mapa_Fiscal_Aplicado.COFINS_Aliquota = Convert.ToDouble(dr["hifs_aliquota_cofins"]);
                                if (!dr["hifs_aliquota_ipi"].Equals(System.DBNull.Value)) item.Mapa_Fiscal_Aplicado.IPI_Aliquota = Convert.ToDouble(dr["hifs_aliquota_ipi"]);
                                item.Mapa_Fiscal_Aplicado.Historico = dr["hifs_desc"].ToString();
                                item.Mapa_Fiscal_Aplicado.CSOSN = dr["hifs_cson_fkey"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_A = dr["hifs_trib_situ_a"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_B = dr["hifs_trib_situ_b"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_PIS = dr["hifs_cstp_fkey"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_COFINS = dr["hifs_cstc_fkey"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_IPI = dr["hifs_csti_fkey"].ToString();
                                // These ST flags, bases and formula IDs are written straight onto
                                // the item instead of the map, so they apply only when a row
                                // matches.
                                item.Calcular_ICMS_ST_Padrao = Convert.ToBoolean(dr["hifs_icms_st_padrao"]);
                                item.Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado = Convert.ToBoolean(dr["hifs_icms_st_ignorar_iva_ajustado"]);
                                item.Calcular_ICMS_ST_Diferencial = Convert.ToBoolean(dr["hifs_icms_st_diferencial"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_1 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_2 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_2"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_3 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_3"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_4 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_4"]);
                                item.Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS = Convert.ToBoolean(dr["hifs_icms_st_ignorar_reducao_icms"]);
                                item.ICMS_ST_BaseCalculo_Aliquota = Convert.ToDouble(dr["hifs_icms_st_base_icms"]);
                                item.DIFAL_Aliquota_Especifica = Convert.ToDouble(dr["hifs_difal_aliq_especifica"]);
                                item.Calcular_ICMS_ST_Diferencial_Formula = dr["hifs_mpfor_id"].ToString();
                                item.Calcular_ICMS_ST_Normal_Formula = dr["hifs_st_mpfor_id"].ToString();
                                item.Calcular_IPI_Formula = dr["hifs_ipi_mpfor_id"].ToString();
                                item.Calcular_PIS_Formula = dr["hifs_pis_mpfor_id"].ToString();
                                item.Calcular_COFINS_Formula = dr["hifs_cofins_mpfor_id"].ToString();
                                // A non-null IVA from the row overwrites the item's IVA. For
                                // service items, or when ICMS is not debited, the ICMS pass later
                                // sets it to 0.
                                if (!dr["hifs_iva"].Equals(System.DBNull.Value)) item.IVA_Aliquota = Convert.ToDouble(dr["hifs_iva"]);
                                // Stops at the first matching row, which thanks to the ordering is
                                // the most specific one.
                                break;
                            }
                    item.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa = false;
                }
            }
        }

        /// <summary>
        /// Adds a fiscal history once. It skips an ID already present, and after reading the
        /// description it also skips a text already present. Convert.ToInt32 throws FormatException
        /// for an ID that is not numeric.
        /// </summary>
        private void _Adicionar_HIstorico(string Hifs_ID)
        {
            bool exists = myHistoricos.Any(p => p.Hifs_ID == Convert.ToInt32(Hifs_ID));
            if (exists) return;
            // The ID is inserted as an integer, so only digits reach the SQL text. The description
            // is trimmed before the duplicate-text check.
            string sHistorico = myConexao.Pegar_Campo("SELECT hifs_desc FROM Historicos_Fiscais WHERE hifs_id = " + Convert.ToInt32(Hifs_ID), null).ToString().Trim();
            // Two histories with different IDs but the same text keep only the first one added.
            exists = myHistoricos.Any(p => p.Historico == sHistorico);
            if (exists) return;
            Calculo_Tributario_Memo memo = new Calculo_Tributario_Memo();
            memo.Hifs_ID = Convert.ToInt32(Hifs_ID);
            memo.Historico = sHistorico;
            myHistoricos.Add(memo);
        }
    }
}
