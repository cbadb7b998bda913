/*
 * Sets up the tax data for a fiscal document's items: rates, CST and CSOSN codes, CFOP, and the
 * split of header freight, expenses, insurance and discount across items. Callers either add items
 * through Adicionar_Item and call a Calcular overload with a branch, a movement type and
 * optionally a customer or supplier, or pass a stored own note whose items are turned into
 * calculation items. Each overload loads the branch and movement type, fills origin and
 * destination data, then runs _Calcular. _Calcular pushes shared data onto every item and loads
 * each item's fiscal map through _Carregar_Mapa_Fiscal. It then applies, per tax, the precedence
 * linked exception, then map, then product, and collects the applied fiscal histories without
 * repeats.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    /* Utilização:
     * 
     * 1) Retira Nota, Notas (Devoluções/Trocas, Acertos de IPI e CCE)
     */
        
    public class Calculo_Tributario : BriveVan.Objetos.ClasseBaseConexao
    {
        #region "Propriedades selecionáveis."

        /// <summary>
        /// Set from the customer record or from the note's recipient, and forced to false for
        /// suppliers. In _Calcular, together with a sale or billing movement and differing UFs, it
        /// turns on the non-contributor sharing flag. It also picks the mtex_cf filter of the
        /// fiscal map query.
        /// </summary>
        public bool Nao_Contribuinte_ICMS { get; set; } = false;
        /// <summary>
        /// Filled from the customer's ISSQN_Retido_Fonte or from the note recipient's customer
        /// record; the supplier overload forces it to false.
        /// </summary>
        public bool Retem_ISSQN_Fonte { get; set; } = false;
        /// <summary>
        /// Chooses mtex_sn IN ('S', 'I') or mtex_sn IN ('N', 'I') in the fiscal map query and is
        /// copied to every item in _Calcular.
        /// </summary>
        public bool Destinatario_SimplesNacional { get; set; } = false;
        /// <summary>
        /// True only when the loaded branch's regime is Simples Nacional or its excess-sublimit
        /// variant. It makes the interstate ICMS base percentage 0 instead of 100 and is copied to
        /// every item.
        /// </summary>
        public bool Emitente_ICMS_Simples_Nacional { get; set; } = false;
        /// <summary>
        /// Overwritten from the branch address in _Inicializar_Filial, so a value set by the caller
        /// before Calcular does not survive.
        /// </summary>
        public string UF_Origem { get; set; } = string.Empty;
        /// <summary>
        /// When blank at _Calcular time it is replaced by UF_Origem, which turns the operation
        /// internal: internal CFOP, map rows filtered for the origin UF, and no sharing flag.
        /// </summary>
        public string UF_Destino { get; set; } = string.Empty;
        /// <summary>
        /// Uppercased branch city; it is only passed on to each item.
        /// </summary>
        public string Municipio_Origem { get; set; } = string.Empty;
        /// <summary>
        /// A blank value is replaced by Pais_Origem. Comparing the two countries chooses between
        /// the domestic CFOPs and the movement's foreign-operation CFOP.
        /// </summary>
        public string Pais_Destino { get; set; } = string.Empty;
        public string Pais_Origem { get; set; } = string.Empty;
        /// <summary>
        /// Set by each Calcular overload. When false, the ICMS rate and base recalculation is
        /// skipped and items keep the ICMS values they carry, unless the movement does not debit or
        /// credit ICMS.
        /// </summary>
        private bool myReajustar_ICMS { get; set; } = false;
        /// <summary>
        /// When false, the whole PIS/COFINS block is skipped and items keep their own rates and
        /// CSTs. The note overload always sets it to true.
        /// </summary>
        private bool myReajustar_PIS_COFINS { get; set; } = false;
        #endregion

        #region "Resultados"

        //Totais de Produtos e Serviços tributados
        public decimal Total_Produto
        {
            // Summed again on every read, so it reflects items added later; it is zero with no
            // items.
            get 
            {
                decimal dRetorno = 0;
                foreach (BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item in this.myItens)
                    dRetorno += item.Total_Produto;
                return dRetorno; 
            }
        }

        /// <summary>
        /// Same running sum as Total_Produto, over the service part of each item.
        /// </summary>
        public decimal Total_Servico
        {
            get
            {
                decimal dRetorno = 0;
                foreach (BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item in this.myItens)
                    dRetorno += item.Total_Servico;
                return dRetorno;
            }
        }

        /// <summary>
        /// Products plus services per item. _Calcular reads it once as the base for splitting
        /// header values in proportion to each item's share.
        /// </summary>
        public decimal Total_Produto_e_Servico
        {
            get 
            {
                decimal dRetorno = 0;
                foreach (BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item in this.myItens)
                    dRetorno = (dRetorno + item.Total_Produto + item.Total_Servico);
                return dRetorno; 
            }
        }
        //Totais de frete, despesas acessórias, seguro e desconto (lançado no header)
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private decimal so = default(decimal);
        /// <summary>
        /// Header freight. A positive value is split across items by their share of products plus
        /// services, rounded to two places, and the rounding remainder goes to the last item.
        /// </summary>
        public decimal Total_Frete { get => so; set => so = value; }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private decimal sp = default(decimal);
        /// <summary>
        /// Split across items exactly like freight, into Despesas_Acessorias_Rateado.
        /// </summary>
        public decimal Total_Despesas_Acessorias { get => sp; set => sp = value; }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private decimal sq = default(decimal);
        /// <summary>
        /// Split across items exactly like freight, into Seguro_Rateado.
        /// </summary>
        public decimal Total_Seguro { get => sq; set => sq = value; }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private decimal sr = default(decimal);
        /// <summary>
        /// Split across items exactly like freight, into Desconto_Rateado.
        /// </summary>
        public decimal Total_Desconto { get => sr; set => sr = value; }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private decimal ss = default(decimal);
        public decimal Desconto_ICMS { get => ss; set => ss = value; }
        public decimal ICMS_Valor //NÃO SUPORTA PROCESSAMENTO LOTE, POIS, ENROSCA NA REGRA DE DEBITO (dominar regras primeiro.)
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region "Privadas"

        /// <summary>
        /// Origin CST codes that, on an interstate movement with no forced exception rate and no
        /// map rate, give an item an ICMS rate of 4 instead of the interstate rate looked up by
        /// NCM.
        /// </summary>
        List<string> myCST_A_Importados = new List<string>(){ "1", "2", "3", "8" };
        /// <summary>
        /// Items under calculation, filled by Adicionar_Item or by the note overload. Nothing here
        /// removes items, so every Calcular call works on all items added to this instance so far.
        /// </summary>
        List<Calculo_Tributario_Item> myItens = new List<Calculo_Tributario_Item>();
        /// <summary>
        /// Applied fiscal histories. _Adicionar_HIstorico keeps them unique by ID and by
        /// description text, and this class only appends to the list.
        /// </summary>
        List<Calculo_Tributario_Memo> myHistoricos = new List<Calculo_Tributario_Memo>();
        /// <summary>
        /// Loaded in _Inicializar_Filial. _Calcular and _Carregar_Mapa_Fiscal dereference it, so it
        /// must be loaded by a Calcular overload before either runs.
        /// </summary>
        private BriveVan.Objetos.clsFilial myFilial = null;
        /// <summary>
        /// Loaded in _Inicializar_Tipo_Movimento. Its flags, CFOPs, CSTs and linked fiscal
        /// exception drive almost every step of _Calcular.
        /// </summary>
        private BriveVan.Objetos.clsTipo_Movimento myTipo_Movimento = null;
        
        #endregion

        /// <summary>
        /// The session and connection go to the base class, whose myConexao and mySessao are used
        /// by the loads and queries in this class.
        /// </summary>
        public Calculo_Tributario(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Appends the item as given, with no duplicate check. Its shared fields (branch, UFs,
        /// CFOP, flags) are overwritten by the next Calcular.
        /// </summary>
        public void Adicionar_Item(BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item)
        {
            this.myItens.Add(item);
        }

        /// <summary>
        /// Loads the branch by ID into a new object built with the global current session rather
        /// than reusing the caller's instance. From it come the origin UF, the uppercased city, the
        /// country and the Simples Nacional flag.
        /// </summary>
        private void _Inicializar_Filial(string sID) 
        {
            this.myFilial = new BriveVan.Objetos.clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

            this.myFilial.ID = sID;
            this.myFilial.Carregar();

            // These assignments replace any origin values the caller set, so the origin always
            // comes from the branch record.
            this.UF_Origem = this.myFilial.Endereco.UF;
            this.Municipio_Origem = this.myFilial.Endereco.Cidade_Nome.ToUpper();
            this.Pais_Origem = this.myFilial.Endereco.Cidade.Pais_Nome;

            //Preenche informações adicionais para do emitente
            //Simples Nacional
            this.Emitente_ICMS_Simples_Nacional =
                (this.myFilial.Regime_Tributario == BriveVan.Objetos.clsFilial.eCodigo_Regime_Tributario.SimplesNacional) ||
                (this.myFilial.Regime_Tributario == BriveVan.Objetos.clsFilial.eCodigo_Regime_Tributario.SimplesNacionalExcessoSublimite);
        }

        /// <summary>
        /// Loads the movement type by its key into a new object built with the global current
        /// session, replacing any earlier one.
        /// </summary>
        private void _Inicializar_Tipo_Movimento(string sID)
        {
            this.myTipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

            this.myTipo_Movimento.Pkey = sID;
            this.myTipo_Movimento.Carregar();
        }

        /// <summary>
        /// Branch and movement only. Destination fields and recipient flags keep whatever the
        /// caller set, which is empty or false by default, and a blank destination becomes the
        /// origin in _Calcular.
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, BriveVan.Objetos.clsFilial filial, BriveVan.Objetos.clsTipo_Movimento tipo_movimento)
        {
            this.myReajustar_ICMS = bReajustar_ICMS;
            this.myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;

            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);

            _Calcular();
        }

        /// <summary>
        /// Customer variant. It reloads the customer by ID, takes the destination UF and country
        /// from the commercial address and the three recipient flags from the record, then
        /// calculates.
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, 
            BriveVan.Objetos.clsFilial filial, BriveVan.Objetos.clsTipo_Movimento tipo_movimento, BriveVan.Objetos.clsCliente cliente)
        {
            this.myReajustar_ICMS = bReajustar_ICMS;
            this.myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;

            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);

            BriveVan.Objetos.clsCliente cliente_comp = new Objetos.clsCliente(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

            cliente_comp.ID = cliente.ID;
            cliente_comp.Carregar();
            this.UF_Destino = cliente_comp.Endereco_Comercial.UF;
            this.Pais_Destino = cliente_comp.Endereco_Comercial.Cidade.Pais_Nome;


            this.Nao_Contribuinte_ICMS = cliente_comp.Nao_Contribuinte_ICMS;
            this.Retem_ISSQN_Fonte = cliente_comp.ISSQN_Retido_Fonte;
            this.Destinatario_SimplesNacional = cliente_comp.Simples_Nacional;

            _Calcular();
        }

        /// <summary>
        /// Supplier variant. The destination comes from the supplier's commercial address and only
        /// the Simples Nacional flag comes from the record.
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, BriveVan.Objetos.clsFilial filial, 
            BriveVan.Objetos.clsTipo_Movimento tipo_movimento, BriveVan.Objetos.clsFornecedor fornecedor)
        {
            this.myReajustar_ICMS = bReajustar_ICMS;
            this.myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;

            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);
            
            BriveVan.Objetos.clsFornecedor fornecedor_comp = new Objetos.clsFornecedor(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

            fornecedor_comp.ID = fornecedor.ID;
            fornecedor_comp.Carregar();
            this.UF_Destino = fornecedor_comp.Endereco_Comercial.UF;
            this.Pais_Destino = fornecedor_comp.Endereco_Comercial.Cidade.Pais_Nome;


            // With non-contributor forced to false, the sharing flag in _Calcular stays false and
            // the map query uses mtex_cf IN ('N', 'I').
            this.Nao_Contribuinte_ICMS = false;
            this.Retem_ISSQN_Fonte = false;
            this.Destinatario_SimplesNacional = fornecedor_comp.Simples_Nacional;

            _Calcular();
        }

        /// <summary>
        /// Rebuilds items from a stored own note. The note is reloaded by Pkey, its branch and
        /// movement are loaded, and destination and flags come from its recipient. ICMS is not
        /// recalculated, so the note's ICMS rate and base survive unless the movement does not
        /// debit or credit ICMS; PIS/COFINS are recalculated.
        /// </summary>
        public void Calcular(BriveVan.Objetos.clsNota_Fiscal_Propria nota_fiscal_propria)
        {
            this.myReajustar_ICMS = false;
            this.myReajustar_PIS_COFINS = true;

            BriveVan.Objetos.clsNota_Fiscal_Propria nota_comp = new Objetos.clsNota_Fiscal_Propria(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            nota_comp.Pkey = nota_fiscal_propria.Pkey;
            nota_comp.ID = nota_comp.ID;
            nota_comp.Carregar();
            _Inicializar_Filial(nota_comp.Filial_ID);
            _Inicializar_Tipo_Movimento(nota_comp.Tipo_Movimento_ID);
            
            this.UF_Destino = nota_comp.Destinatario.Endereco.UF;
            this.Pais_Destino = nota_comp.Destinatario.Endereco.Cidade.Pais_Nome;
            this.Nao_Contribuinte_ICMS = nota_comp.Destinatario.Cliente.Nao_Contribuinte_ICMS;
            this.Retem_ISSQN_Fonte = nota_comp.Destinatario.Cliente.ISSQN_Retido_Fonte;
            this.Destinatario_SimplesNacional = nota_comp.Destinatario.Cliente.Simples_Nacional;

            // Items are appended to myItens, so calling this overload twice on the same instance,
            // or after Adicionar_Item, calculates the extra items as well.
            foreach (BriveVan.Objetos.clsNota_Fiscal_Propria_Item item in nota_comp.Itens)
            {
                Calculo_Tributario_Item novo_item = new Calculo_Tributario_Item(item, this.mySessao, this.myConexao);
                novo_item.ICMS_Aliquota = item.ICMS_Aliquota;
                // The note item stores a reduction percentage while the calculation item takes the
                // share of the base that is kept. For example, a reduction of 33.33 gives 66.67.
                novo_item.ICMS_BaseCalculo_Aliquota = 100 - item.ICMS_Reducao_Aliquota;
                novo_item.IPI_Aliquota = item.IPI_Aliquota;
                novo_item.ISS_Aliquota = item.ISS_Aliquota;
                novo_item.Quantidade = item.Quantidade;
                novo_item.Unitario = item.Valor_Unitario;
                // CST origin is copied here because _Carregar_Mapa_Fiscal matches map rows on it
                // before the CST step reassigns it.
                novo_item.CST_Origem = item.CST_ICMS_Origem.ID;
                novo_item.CST_ICMS = item.CST_ICMS.ID;
                novo_item.CSOSN = item.CSOSN.ID;
                novo_item.Soma_No_Total_NF = item.Item_Entra_Total_Nota;
                this.myItens.Add(novo_item);
            }

            this._Calcular();
        }

        /// <summary>
        /// Needs myFilial and myTipo_Movimento loaded. The steps run in this order: destination
        /// defaults, shared item fields and first CFOP, map lookup, ICMS, CST codes, IPI, ISS,
        /// PIS/COFINS, split of header values, CFOP override, discount flags, histories. Each later
        /// step reads values the earlier ones wrote.
        /// </summary>
        private void _Calcular()
        {
            // A blank destination is treated as a sale inside the origin state; e.g. origin SP
            // with no destination gives SP on both sides.
            if (this.UF_Destino.IsNullOrWhiteSpace())
                this.UF_Destino = this.UF_Origem;//Infelizmente preciso tira esse campo.
            if (this.Pais_Destino.IsNullOrWhiteSpace())
                this.Pais_Destino = this.Pais_Origem;

            //Inicializa as variaveis de regra de Negócio.
            //Loop em toda a nota, pegando variaveis que impactam na integração. 
            //Caso nao seja informado, pegaremos da filial e da regra de negocio aplicada a nota.

            //UF origem e Destino são utilizados em Alíquota, portanto, configurados fora do foreach
            bool bCalcularPartilhaNaoContribuinte = false;

            //Cliente não contribuinte e é aplicável a legislação?
            if (!this.myTipo_Movimento.Movimento_de_Venda_Faturamento)
            {
                //Moviment Type é de saída de produto: Venda ou Faturamento?
                bCalcularPartilhaNaoContribuinte = false;
            }
            else
            {
                //Cliente que interna mercadorias de outro estado
                if (this.Nao_Contribuinte_ICMS && this.UF_Destino != this.UF_Origem)
                {
                    //Cliente é contribuinte inscrito?
                    bCalcularPartilhaNaoContribuinte = true;
                }
            }


            // Every item gets the same sharing flag computed above. It is true only for a sale or
            // billing movement to a non-contributor in another UF; e.g. a sale from SP to a
            // non-contributor in RJ gives true, the same sale within SP gives false.
            foreach (BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item in this.myItens)
            {
                // Shared data is copied to each item before the map lookup, because item.UF_Origem
                // and item.UF_Destino are compared below and the item calculations read these
                // fields.
                item.Filial = this.myFilial;
                item.Municipio_Origem = this.Municipio_Origem;
                item.Destinatario_SimplesNacional = this.Destinatario_SimplesNacional;
                item.Emitente_ICMS_Simples_Nacional = this.Emitente_ICMS_Simples_Nacional;
                item.Calcular_Partilha_Nao_Contribuinte = bCalcularPartilhaNaoContribuinte;
                item.UF_Origem = this.UF_Origem;
                item.UF_Destino = this.UF_Destino;

                //Pega quaisquer outros flags aplicadas a nota.
                item.Tipo_Movimento = this.myTipo_Movimento;
                item.MOTY_FRETE_na_Base_ICMS = this.myTipo_Movimento.Frete_Base_ICMS;
                item.MOTY_FRETE_na_Base_IPI = this.myTipo_Movimento.Frete_Base_IPI;
                item.MOTY_Calcular_ICMS_ST = this.myTipo_Movimento.Calcular_ICMS_ST;
                item.CFOP_Natureza_Operacao = this.myTipo_Movimento.Natureza_Operacao;
                // First CFOP choice from the movement type: the foreign CFOP when countries
                // differ, otherwise the internal or interstate CFOP by UF. The later CFOP loop may
                // replace it from the map or the linked exception.
                if (this.Pais_Origem == this.Pais_Destino)
                {
                    if (item.UF_Origem == item.UF_Destino)
                    {
                        item.CFOP = this.myTipo_Movimento.CFOP_Interno;
                    }
                    else
                    {
                        item.CFOP = this.myTipo_Movimento.CFOP_Interestadual;
                    }
                }
                else
                {
                    item.CFOP = this.myTipo_Movimento.CFOP_Operacao_Exterior;
                }
            }
            // Must run after the shared fields are set and before any read of Mapa_Fiscal_Aplicado
            // below. It matches rows on the item's current CST_Origem, which is the value before
            // the CST step reassigns it.
            this._Carregar_Mapa_Fiscal();

            //ICMS
            if (this.myTipo_Movimento.Debitar_Creditar_ICMS)
            {
                //Caso entrada nao necessita de verificacao de IPI
                if (this.UF_Destino != "EX")
                {
                    // ICMS rates and bases are recalculated only when requested and the
                    // destination UF is not "EX". Otherwise, with ICMS debited or credited, items
                    // keep the values they carry.
                    if (this.myReajustar_ICMS)
                    {
                        foreach (BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item in this.myItens)
                        {
                            //Serviço: Vai com CSOSN 400
                            if (item.Eh_Servico)
                            {
                                // Services get zero ICMS rate, base and IVA, origin "0", CST "41"
                                // and CSOSN "400". The CST loop below may still replace the CST
                                // and CSOSN from the exception, map or product.
                                item.ICMS_Aliquota = 0;
                                item.ICMS_BaseCalculo_Aliquota = 0;
                                item.IVA_Aliquota = 0;
                                item.CST_Origem = "0";
                                item.CST_ICMS = "41";
                                item.CSOSN = "400";
                            }
                            else
                            {
                                //ICMS
                                //Pegaremos a UF de nosso (remetente) cadastro de produto
                                decimal dICMS_de_Destino = item.Produto.ICMS_Aliquota;

                                //Alíquotas internas
                                //Mas caso produto venda a partir de outro estado, temos que usar a UF de Origem para pegar o ICMS aplicado pelo governo.
                                decimal dICMS_Aplicado_mercadoria_Interna = UtilFiscal.Pegar_Aliquota_Interestadual(this.myConexao, this.UF_Origem, this.UF_Destino, item.NCM);

                                //Alíquota de ICMS: Se for venda de produto em outro estado, pegar aliquota interna  
                                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_ICMS_Aliquota)
                                {
                                    // Rate precedence is forced exception rate, then map rate,
                                    // then the interstate rule, then the product's own rate;
                                    // decimal.MinValue in the map means no value was set. Example:
                                    // SP to RJ with no exception or map rate and CST origin "2"
                                    // gives 4, while origin "0" gives the
                                    // Pegar_Aliquota_Interestadual value for the NCM.
                                    item.ICMS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.ICMS_Aliquota;
                                }
                                else if(item.Mapa_Fiscal_Aplicado.ICMS_Aliquota != decimal.MinValue)
                                {
                                    // A map row whose hifs_icms column was null leaves this value
                                    // unset, so the interstate or product rule applies instead.
                                    item.ICMS_Aliquota = item.Mapa_Fiscal_Aplicado.ICMS_Aliquota;
                                }
                                else if (this.UF_Destino != this.UF_Origem)
                                {
                                    //Se clientes são da lista Zero, terão CST de Origem na lista para uso de 4%
                                    if (myCST_A_Importados.Contains(item.CST_Origem))
                                    {
                                        item.ICMS_Aliquota = 4;
                                    }
                                    else
                                    {
                                        // The interstate rate was looked up by origin, destination
                                        // and NCM before the branch was chosen, but only this path
                                        // uses it.
                                        item.ICMS_Aliquota = dICMS_Aplicado_mercadoria_Interna;
                                    }
                                }
                                else
                                {
                                    // Same-UF items without exception or map rate use the
                                    // product's registered rate.
                                    item.ICMS_Aliquota = dICMS_de_Destino;
                                }

                                //Base de calculo do ICMS
                                decimal dICMS_Base_Calculo_de_Destino = item.Produto.ICMS_Base_Calculo;
                                //Simples Nacional: Nao reduz base de calculo???
                                decimal dReducao_Base_ICMS = 100;
                                // Used only for interstate items that have no exception or map
                                // base: a Simples Nacional branch gets 0, any other branch 100.
                                // Same-UF items take the product's base instead.
                                if (this.Emitente_ICMS_Simples_Nacional)
                                {
                                    dReducao_Base_ICMS = 0;
                                }

                                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_ICMS_BC_Aliquota)
                                {
                                    // Base precedence mirrors the rate: forced exception base,
                                    // then a map base other than decimal.MinValue, then the
                                    // interstate or product value.
                                    item.ICMS_BaseCalculo_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.ICMS_BC_Aliquota;
                                }
                                else if (item.Mapa_Fiscal_Aplicado.ICMS_Base != decimal.MinValue)
                                {
                                    item.ICMS_BaseCalculo_Aliquota = item.Mapa_Fiscal_Aplicado.ICMS_Base;
                                }
                                else if (this.UF_Destino != this.UF_Origem)
                                    item.ICMS_BaseCalculo_Aliquota = dReducao_Base_ICMS;    //Sendo de outro estado da origem: 0?
                                else
                                    item.ICMS_BaseCalculo_Aliquota = dICMS_Base_Calculo_de_Destino; //mesmo estado de origem
                            }
                        }
                    }
                }
            }
            else
            {
                // When the movement does not debit or credit ICMS, rate, base and IVA are zeroed
                // for every item, regardless of the recalculation flag or the destination.
                foreach (Calculo_Tributario_Item item in this.myItens)
                {
                    item.ICMS_BaseCalculo_Aliquota = 0;
                    item.ICMS_Aliquota = 0;
                    item.IVA_Aliquota = 0;
                }
            }

            //CST
            foreach (Calculo_Tributario_Item item in this.myItens)
            {
                // Each of the three codes follows the same precedence: the linked exception's
                // code, then a non-blank map code, then the product's code. This step runs whether
                // or not ICMS was recalculated.
                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS_Origem != null)
                {
                    item.CST_Origem = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS_Origem.ID;
                }
                else if (!item.Mapa_Fiscal_Aplicado.CST_A.IsNullOrWhiteSpace())
                {
                    item.CST_Origem = item.Mapa_Fiscal_Aplicado.CST_A;
                }
                else
                {
                    item.CST_Origem = item.Produto.CST_Origem.ID;
                }

                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS != null)
                {
                    item.CST_ICMS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS.ID;
                }
                else if (!item.Mapa_Fiscal_Aplicado.CST_B.IsNullOrWhiteSpace())
                {
                    item.CST_ICMS = item.Mapa_Fiscal_Aplicado.CST_B;
                }
                else
                {
                    item.CST_ICMS = item.Produto.CST_ICMS.ID;
                }

                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CSOSN != null )
                {
                    item.CSOSN = myTipo_Movimento.Excecao_Fiscal_Vinculada.CSOSN.ID;
                }
                else if (!item.Mapa_Fiscal_Aplicado.CSOSN.IsNullOrWhiteSpace())
                {
                    item.CSOSN = item.Mapa_Fiscal_Aplicado.CSOSN;
                }
                else 
                {
                    // Unlike origin and CST, CSOSN keeps the item's current value when neither
                    // exception, map nor product supplies one.
                    if (item.Produto.CSOSN != null)
                    item.CSOSN = item.Produto.CSOSN.ID;
                }
            }

            //IPI
            if (this.myTipo_Movimento.Debitar_Creditar_IPI)
            {
                //Caso entrada nao necessita de verificacao de IPI
                foreach (Calculo_Tributario_Item item in this.myItens)
                {
                    // The IPI-in-ICMS-base flag is copied to items only when the movement debits
                    // or credits IPI.
                    item.MOTY_IPI_na_Base_ICMS = this.myTipo_Movimento.IPI_na_Base_ICMS;

                    // The framework code comes from the product when the product has one;
                    // otherwise it is an empty string.
                    if (item.Produto.SPED_Codigo_Enquadramento_IPI != null)
                        item.CENQ_IPI = item.Produto.SPED_Codigo_Enquadramento_IPI.ID;
                    else
                        item.CENQ_IPI = string.Empty;

                    // Rate precedence: forced exception rate, then a map rate other than
                    // decimal.MinValue, then the product's rate.
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_IPI_Aliquota)
                    {
                        item.IPI_Aliquota = this.myTipo_Movimento.Excecao_Fiscal_Vinculada.IPI_Aliquota;
                    }
                    else if (item.Mapa_Fiscal_Aplicado.IPI_Aliquota != decimal.MinValue)
                    {
                        item.IPI_Aliquota = item.Mapa_Fiscal_Aplicado.IPI_Aliquota;
                    }
                    else
                    {
                        item.IPI_Aliquota = item.Produto.IPI_Aliquota;
                    }

                    // If neither exception, non-blank map code nor product provides a CST, the
                    // item's CST_IPI is left as it was.
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_IPI != null)
                    {
                        item.CST_IPI = this.myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_IPI.ID;
                    }
                    else if (!item.Mapa_Fiscal_Aplicado.CST_IPI.IsNullOrWhiteSpace())
                    {
                        item.CST_IPI = item.Mapa_Fiscal_Aplicado.CST_IPI;
                    }
                    else if (item.Produto.CST_IPI != null)
                    {
                        item.CST_IPI = item.Produto.CST_IPI.ID;
                    }
                }
            }
            else
            {
                //Zera itens nao necessarias em entradas
                foreach (BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item in this.myItens)
                {
                    // Without IPI debit or credit, the rate is zeroed and the CST always comes
                    // from the movement type. The framework code prefers the movement's, then the
                    // product's, and is otherwise empty.
                    item.IPI_Aliquota = 0;
                    item.CST_IPI = myTipo_Movimento.CST_IPI.ID;
                    
                    if (myTipo_Movimento.SPED_Codigo_Enquadramento_IPI != null)
                        item.CENQ_IPI = myTipo_Movimento.SPED_Codigo_Enquadramento_IPI.ID;
                    else if (item.Produto.SPED_Codigo_Enquadramento_IPI != null)
                        item.CENQ_IPI = item.Produto.SPED_Codigo_Enquadramento_IPI.ID;
                    else
                        item.CENQ_IPI = string.Empty;
                }
            }

            //ISSQN
            if (!this.myTipo_Movimento.Calcular_ISS)
            {
                // ISS is only zeroed when the movement does not calculate it; otherwise the item's
                // own ISS rate is kept untouched.
                foreach (Calculo_Tributario_Item item in this.myItens)
                {
                    item.ISS_Aliquota = 0;
                }
            }

            //PIS e Cofins
            if (this.myReajustar_PIS_COFINS)
            {
                // PIS and COFINS each run the same precedence, exception, then map, then product,
                // for rate and CST. This happens only when the movement debits or credits that
                // tax; otherwise the rate is zero and the CST comes from the movement type.
                foreach (BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item item in this.myItens)
                {
                    //CST PIS 
                    if (this.myTipo_Movimento.Debitar_Creditar_PIS)
                    {
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_PIS_Aliquota)
                        {
                            item.PIS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.PIS_Aliquota;
                        }
                        else if (item.Mapa_Fiscal_Aplicado.PIS_Aliquota != decimal.MinValue)
                        {
                            item.PIS_Aliquota = item.Mapa_Fiscal_Aplicado.PIS_Aliquota;
                        }
                        else
                        {
                            //Optando-se por pegar o do produto
                            item.PIS_Aliquota = item.Produto.PIS_Aliquota;
                        }

                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_PIS != null)
                        {
                            item.CST_PIS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_PIS.ID;
                        }
                        else if (!item.Mapa_Fiscal_Aplicado.CST_PIS.IsNullOrWhiteSpace())
                        {
                            item.CST_PIS = item.Mapa_Fiscal_Aplicado.CST_PIS;
                        }
                        else
                        {
                            item.CST_PIS = item.Produto.CST_PIS.ID;
                        }
                    }
                    else
                    {
                        // PIS not debited or credited: the rate is zero and the CST comes from the
                        // movement type for every item.
                        item.PIS_Aliquota = 0;
                        item.CST_PIS = this.myTipo_Movimento.CST_PIS.ID;
                    }

                    //CST COFINS
                    if (this.myTipo_Movimento.Debitar_Creditar_COFINS)
                    {
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_COFINS_Aliquota)
                        {
                            item.COFINS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.COFINS_Aliquota;
                        }
                        else if (item.Mapa_Fiscal_Aplicado.COFINS_Aliquota != decimal.MinValue)
                        {
                            item.COFINS_Aliquota = item.Mapa_Fiscal_Aplicado.COFINS_Aliquota;
                        }
                        else
                        {

                            item.COFINS_Aliquota = item.Produto.COFINS_Aliquota;
                        }

                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_COFINS != null)
                        {
                            item.CST_COFINS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_COFINS.ID;
                        }
                        else if (!item.Mapa_Fiscal_Aplicado.CST_COFINS.IsNullOrWhiteSpace())
                        {
                            item.CST_COFINS = item.Mapa_Fiscal_Aplicado.CST_COFINS;
                        }
                        else
                        {
                            item.CST_COFINS = item.Produto.CST_COFINS.ID;
                        }
                    }
                    else
                    {
                        // COFINS not debited or credited: the rate is zero and the CST comes from
                        // the movement type for every item.
                        item.COFINS_Aliquota = 0;
                        item.CST_COFINS = this.myTipo_Movimento.CST_COFINS.ID;
                    }
                }
            }

            //Neste momento, nao fazemos mais acerto de nada, apenas de Rateios.
            decimal dSoma_Sem_Rateio = this.Total_Produto_e_Servico;
            // Each accumulator sums the rounded shares given to items before the last one, so the
            // last item receives exactly the remainder and the shares always add up to the header
            // total.
            decimal dTotal_Frete_Rateado = 0;
            decimal dTotal_Despesas_Acessorias = 0;
            decimal dTotal_Seguro_Rateado = 0;
            decimal dTotal_Desconto_Rateado = 0;
            // The index runs from 1 to Count so that i == Count identifies the last item, which
            // receives the remainder.
            for (int i = 1; i <= myItens.Count; i++)
            {
                Calculo_Tributario_Item item = myItens[i-1];
                decimal dValor_Final_Rateado = 0;
                // With a products-plus-services sum of zero or less, no item gets a share and the
                // Rateado fields keep their previous values. A header value of zero or less
                // likewise leaves its field untouched.
                if (dSoma_Sem_Rateio > 0)
                {
                    //Frete
                    if (this.Total_Frete > 0)
                    {
                        dValor_Final_Rateado = 0;
                        //Qd qtde itens mais q um
                        if (myItens.Count == 1)
                        {
                            dValor_Final_Rateado = this.Total_Frete;
                        }
                        //Qd nao for o ultimo registro
                        else if (i < myItens.Count)
                        {
                            // Example: items worth 100, 200 and 300 (sum 600) with freight 10 give
                            // 100/600*10 = 1.666..., rounded to 1.67, and 3.333..., rounded to
                            // 3.33, so 5.00 is accumulated and the last item gets 10 - 5.00 =
                            // 5.00.
                            dValor_Final_Rateado = ((item.Total_Produto + item.Total_Servico) / dSoma_Sem_Rateio) * this.Total_Frete;
                            dValor_Final_Rateado = Math.Round(dValor_Final_Rateado, 2, MidpointRounding.AwayFromZero);
                            dTotal_Frete_Rateado += dValor_Final_Rateado;
                        }
                        // Se eh o ultimo registro, sobra de frete a ser inserido neste item
                        else if (myItens.Count > 1 && i == myItens.Count)
                        {
                            // Remainder for the last item, absorbing every rounding difference of
                            // the earlier items.
                            dValor_Final_Rateado = this.Total_Frete - dTotal_Frete_Rateado;
                        }
                        item.Frete_Rateado = dValor_Final_Rateado;
                    }

                    //Despesas Acesorias
                    if (this.Total_Despesas_Acessorias > 0)
                    {
                        dValor_Final_Rateado = 0;
                        //Qd qtde itens mais q um
                        if (myItens.Count == 1)
                        {
                            dValor_Final_Rateado = this.Total_Despesas_Acessorias;
                        }
                        //Qd nao for o ultimo registro
                        else if (i < myItens.Count)
                        {
                            dValor_Final_Rateado =
                                ((item.Total_Produto + item.Total_Servico) / dSoma_Sem_Rateio) * this.Total_Despesas_Acessorias;
                            // Rounded away from zero to two places, as for freight, and
                            // accumulated for the last item's remainder.
                            dValor_Final_Rateado = Math.Round(dValor_Final_Rateado, 2, MidpointRounding.AwayFromZero);
                            dTotal_Despesas_Acessorias += dValor_Final_Rateado;
                        }
                        // Se eh o ultimo registro, sobra de frete a ser inserido neste item
                        else if (myItens.Count > 1 && i == myItens.Count)
                        {
                            dValor_Final_Rateado = this.Total_Despesas_Acessorias - dTotal_Despesas_Acessorias;
                        }
                        item.Despesas_Acessorias_Rateado = dValor_Final_Rateado;
                    }

                    //Seguro
                    if (this.Total_Seguro > 0)
                    {
                        dValor_Final_Rateado = 0;
                        //Qd qtde itens mais q um
                        if (myItens.Count == 1)
                        {
                            dValor_Final_Rateado = Total_Seguro;
                        }
                        //Qd nao for o ultimo registro
                        else if (i < myItens.Count)
                        {
                            dValor_Final_Rateado = 
                                ((item.Total_Produto + item.Total_Servico) / dSoma_Sem_Rateio) * this.Total_Seguro;
                            // Rounded away from zero to two places, as for freight, and
                            // accumulated for the last item's remainder.
                            dValor_Final_Rateado = Math.Round(dValor_Final_Rateado, 2, MidpointRounding.AwayFromZero);
                            dTotal_Seguro_Rateado += dValor_Final_Rateado;
                        }
                        // Se eh o ultimo registro, sobra de frete a ser inserido neste item
                        else if (myItens.Count > 1 && i == myItens.Count)
                        {
                            dValor_Final_Rateado = this.Total_Seguro - dTotal_Seguro_Rateado;
                        }
                        item.Seguro_Rateado = dValor_Final_Rateado;
                    }

                    //Desconto
                    if (this.Total_Desconto > 0)
                    {
                        dValor_Final_Rateado = 0;
                        //Qd qtde itens mais q um
                        if (myItens.Count == 1)
                        {
                            dValor_Final_Rateado = this.Total_Desconto;
                        }
                        //Qd nao for o ultimo registro
                        else if (i < myItens.Count)
                        {
                            dValor_Final_Rateado =
                                ((item.Total_Produto + item.Total_Servico) / dSoma_Sem_Rateio) * this.Total_Desconto;

                            // Rounded away from zero to two places, as for freight, and
                            // accumulated for the last item's remainder.
                            dValor_Final_Rateado = Math.Round(dValor_Final_Rateado, 2, MidpointRounding.AwayFromZero);
                            dTotal_Desconto_Rateado += dValor_Final_Rateado;
                        }
                        // Se eh o ultimo registro, sobra de frete a ser inserido neste item
                        else if (myItens.Count > 1 && i == myItens.Count)
                        {
                            dValor_Final_Rateado = this.Total_Desconto - dTotal_Desconto_Rateado;
                        }
                        item.Desconto_Rateado = dValor_Final_Rateado;
                    }
                }
            }

            //Regras e caso TipoMovimento mude o layout fiscal do item
            foreach (Calculo_Tributario_Item item in this.myItens)
            {
                //CFOP, primeira perioridade para ver se encontra no mapa.
                if (this.Pais_Origem == this.Pais_Destino)
                {
                    // For domestic operations a non-blank map CFOP wins over the linked
                    // exception's CFOP. If neither is set, the CFOP from the first loop stays,
                    // together with the movement's nature of operation.
                    if (this.UF_Origem == this.UF_Destino)
                    {
                        if(!item.Mapa_Fiscal_Aplicado.CFOP_NoEstado.IsNullOrWhiteSpace())
                        {
                            // The map's CFOP and description come from the matched row's
                            // hifs_cfop_alternativo and hifs_cfop_desc.
                            item.CFOP = item.Mapa_Fiscal_Aplicado.CFOP_NoEstado;
                            item.CFOP_Natureza_Operacao = item.Mapa_Fiscal_Aplicado.CFOP_Descricao_NoEstado;
                        }
                        else if (this.myTipo_Movimento.Excecao_Fiscal_Vinculada != null && this.myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Dentro_UF != null)
                        {
                            item.CFOP = myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Dentro_UF.ID;
                            item.CFOP_Natureza_Operacao = myTipo_Movimento.Excecao_Fiscal_Vinculada.Natureza_Operacao_Dentro_UF;
                        }
                    }
                    else
                    {
                        if(!item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado.IsNullOrWhiteSpace())
                        {
                            // Out-of-state CFOP from the matched row's hifs_cfop_outs columns,
                            // used only when the UFs differ.
                            item.CFOP = item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado;
                            item.CFOP_Natureza_Operacao = item.Mapa_Fiscal_Aplicado.CFOP_Descricao_ForaEstado;
                        }
                        else if (this.myTipo_Movimento.Excecao_Fiscal_Vinculada != null && this.myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Fora_UF != null)
                        {
                            item.CFOP = myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Fora_UF.ID;
                            item.CFOP_Natureza_Operacao = myTipo_Movimento.Excecao_Fiscal_Vinculada.Natureza_Operacao_Fora_UF;
                        }
                    }
                }
                else
                {
                    // Foreign operations always use the movement's foreign CFOP and nature; map
                    // and exception CFOPs are ignored here.
                    item.CFOP = myTipo_Movimento.CFOP_Operacao_Exterior;
                    item.CFOP_Natureza_Operacao = myTipo_Movimento.Natureza_Operacao;
                }
            }

            //Verificando as regras.
            if ( this.myTipo_Movimento.Descontar_ICMS_Orgaos_Publicos
                || this.myTipo_Movimento.Descontar_Zona_Franca_ICMS
                || this.myTipo_Movimento.Descontar_Zona_Franca_PIS
                || this.myTipo_Movimento.Descontar_Zona_Franca_COFINS )
            {
                // The four discount flags are copied only when at least one is true; otherwise
                // each item keeps its own values.
                foreach (Calculo_Tributario_Item item in this.myItens)
                {
                    item.MOTY_Descontar_ICMS_Orgaos_Publicos = this.myTipo_Movimento.Descontar_ICMS_Orgaos_Publicos;
                    item.MOTY_Descontar_Zona_Franca_ICMS = this.myTipo_Movimento.Descontar_Zona_Franca_ICMS;
                    item.MOTY_Descontar_Zona_Franca_PIS = this.myTipo_Movimento.Descontar_Zona_Franca_PIS;
                    item.MOTY_Descontar_Zona_Franca_COFINS = this.myTipo_Movimento.Descontar_Zona_Franca_COFINS;
                }
            }

            // Histories are added in this order: the movement's linked exception, the branch
            // exception, then each item's map row. Repeats are dropped by _Adicionar_HIstorico.
            if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null)
                this._Adicionar_HIstorico(myTipo_Movimento.Excecao_Fiscal_Vinculada.ID);
            if (myFilial.Excecao_Fiscal != null)
                this._Adicionar_HIstorico(myFilial.Excecao_Fiscal.ID);

            foreach (Calculo_Tributario_Item item in this.myItens)
            {
                // An item gets a Hifs_Pkey only when a map row matched, so items without a match
                // add nothing.
                if (!item.Mapa_Fiscal_Aplicado.Hifs_Pkey.IsNullOrWhiteSpace())
                    this._Adicionar_HIstorico(item.Mapa_Fiscal_Aplicado.Hifs_Pkey);
            }
        }
        /// <summary>
        /// Uso de RefCount para pegar objetos com relvancia fiscal (por Nat. de Op. e NCM)
        /// Saída-Dentro do estado p/ indústria/Equiparado: Embutir_Notas
        /// Saída-Fora do estado p/ indústria/Equiparado: Embutir_Notas
        /// Saída-Fora do estado p/ Simples Nacional: Embutir_Notas
        /// Saída-Fora do estado p/ Consumidor Final: Embutir_Principal_Equiparado
        /// Saída-Dentro do estado p/ Consumidor Final: Embutir_Principal_Equiparado
        /// Entrada-Dentro do estado: Embutir_Notas
        /// Entrada-Fora do estado: Embutir_Notas
        /// </summary>
        private void _Carregar_Mapa_Fiscal()
        {
            // The shared part of the WHERE clause is built once for all items; only the
            // manufactured filter differs per item.
            StringBuilder sbFiltroComplementar = new StringBuilder();

            //Filtra destino
            if (this.UF_Destino == this.UF_Origem)
                sbFiltroComplementar.Append("mtex_uf IN ('S', 'D', '" + _Escapar_Sql(UF_Origem) + "') AND ");
            else
                sbFiltroComplementar.Append("mtex_uf IN ('S', 'F', '" + _Escapar_Sql(UF_Destino) + "') AND ");

            //Filtra se é Destinatário Simples Nacional
            if (this.Destinatario_SimplesNacional)
                sbFiltroComplementar.Append("mtex_sn IN ('S', 'I') AND ");
            else
                sbFiltroComplementar.Append("mtex_sn IN ('N', 'I') AND ");

            //Filtra se é Destinatário Consumidor Final
            if (this.Nao_Contribuinte_ICMS)
                sbFiltroComplementar.Append("mtex_cf IN ('S', 'I') AND ");
            else
                sbFiltroComplementar.Append("mtex_cf IN ('N', 'I') AND ");

            //Filtra Filial
            sbFiltroComplementar.Append("(ISNULL(mtex_filial, '') = '' OR ISNULL(mtex_filial, '') = '" + _Escapar_Sql(this.myFilial.ID) + "') AND ");

            //Verifica cada item e dá resultado em cache de memória para não consultar 2 vezes no caso de agrupamento.
            foreach (Calculo_Tributario_Item item in this.myItens)
            {
                // The manufactured flag of each item selects mtex_pf IN ('S', 'I') or IN ('N',
                // 'I') and closes the filter.
                string sFiltroGeral; 
                // Histórico para situação de Filial Fabricante
                if (item.Fabricado)
                    sFiltroGeral = string.Format("{0} mtex_pf IN ('S', 'I')", sbFiltroComplementar);
                else
                    sFiltroGeral = string.Format("{0} mtex_pf IN ('N', 'I')", sbFiltroComplementar);

                //Faz o SQL por item, encaixa melhor no modelo de uso cache em memória.
                StringBuilder sb = new StringBuilder();
                // Values from the filters and keys are put into the text through _Escapar_Sql,
                // which doubles single quotes.
                sb.Append("SELECT Historicos_Fiscais.*, mtex_ncm, mtex_origem, mtex_diferenciador_fiscal ");
                sb.Append("FROM Moviment_Type_Exception ");
                sb.Append("INNER JOIN Historicos_Fiscais ON mtex_hifs_id = hifs_id ");
                sb.Append("WHERE mtex_moty_fkey = '" + _Escapar_Sql(this.myTipo_Movimento.Pkey) + "' AND " + sFiltroGeral);
                // Longer values sort first, so rows with a specific UF, NCM, origin or
                // differentiator come before generic ones, in that order of priority.
                sb.Append(" ORDER BY LEN(ISNULL(mtex_uf, '')) DESC, LEN(ISNULL(mtex_ncm, '')) DESC, LEN(ISNULL(mtex_origem, '')) DESC, LEN(ISNULL(mtex_diferenciador_fiscal, '')) DESC");

                // One query per item; only the first table of the result is read.
                DataSet ds = myConexao.Carregar_DataSet(sb.ToString());

                //Como a ordem dá preferencia para
                //NCM, Origem e DF como sendo específicos, cada item trará a exceção de prioridade.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // A fresh map is created for each row examined. When rows exist but none
                    // matches, the item ends with an empty map flagged false; when the query
                    // returns no rows, the item's previous map is left as it was.
                    item.Mapa_Fiscal_Aplicado = new clsMapa_Fiscal_Aplicado();
                    //Valida se encontrou pelo menos um critério cruzado.
                    string sNCMFilter = row["mtex_ncm"].ToString().CALTARIX_Pegar_Numeros();
                    string sOrigemFilter = row["mtex_origem"].ToString().Trim();
                    string sDiferenciadorFiscal = row["mtex_diferenciador_fiscal"].ToString().Trim();
                    
                    // A blank criterion matches any item. NCM is compared on digits only, so a row
                    // with "8471.30.12" matches an item with "84713012".
                    if (
                        (sNCMFilter == string.Empty || sNCMFilter == item.NCM.CALTARIX_Pegar_Numeros())
                        && (sOrigemFilter == string.Empty || sOrigemFilter == item.CST_Origem)
                        && (sDiferenciadorFiscal == string.Empty || sDiferenciadorFiscal == item.Diferenciador_Fiscal) )
                    {
                        item.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa = true;
                        item.Mapa_Fiscal_Aplicado.Hifs_Pkey = row["hifs_id"].ToString();

                        // The in-state CFOP is taken only when the row's column is not blank, so
                        // the CFOP loop can fall back to the exception.
                        if (!row["hifs_cfop_alternativo"].ToString().IsNullOrWhiteSpace())
                        {
                            item.Mapa_Fiscal_Aplicado.CFOP_NoEstado = row["hifs_cfop_alternativo"].ToString();
                            item.Mapa_Fiscal_Aplicado.CFOP_Descricao_NoEstado = row["hifs_cfop_desc"].ToString();
                        }

                        if (!row["hifs_cfop_outs"].ToString().IsNullOrWhiteSpace())
                        {
                            item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado = row["hifs_cfop_outs"].ToString();
                            item.Mapa_Fiscal_Aplicado.CFOP_Descricao_ForaEstado = row["hifs_cfop_outs_desc"].ToString();
                        }

                        // Each decimal column is copied only when not null; a null column leaves
                        // the map's default, which the rate steps treat as not set when it is
                        // decimal.MinValue.
                        if (row["hifs_base_icms"].Equals(DBNull.Value) == false)
                            item.Mapa_Fiscal_Aplicado.ICMS_Base = Convert.ToDecimal(row["hifs_base_icms"]);
                        if (row["hifs_icms"].Equals(DBNull.Value) == false)
                            item.Mapa_Fiscal_Aplicado.ICMS_Aliquota = Convert.ToDecimal(row["hifs_icms"]);
                        if (row["hifs_aliquota_pis"].Equals(DBNull.Value) == false)
                            item.Mapa_Fiscal_Aplicado.PIS_Aliquota = Convert.ToDecimal(row["hifs_aliquota_pis"]);
                        if (row["hifs_aliquota_cofins"].Equals(DBNull.Value) == false)
                            item.Mapa_Fiscal_Aplicado.COFINS_Aliquota = Convert.ToDecimal(row["hifs_aliquota_cofins"]);
                        if (row["hifs_aliquota_ipi"].Equals(DBNull.Value) == false)
                            item.Mapa_Fiscal_Aplicado.IPI_Aliquota = Convert.ToDecimal(row["hifs_aliquota_ipi"]);

                        item.Mapa_Fiscal_Aplicado.Historico = row["hifs_desc"].ToString();
                        // Codes are copied as text, and a null column becomes an empty string,
                        // which the CST steps treat as not set.
                        item.Mapa_Fiscal_Aplicado.CSOSN = row["hifs_cson_fkey"].ToString();
                        item.Mapa_Fiscal_Aplicado.CST_A = row["hifs_trib_situ_a"].ToString();
                        item.Mapa_Fiscal_Aplicado.CST_B = row["hifs_trib_situ_b"].ToString();
                        item.Mapa_Fiscal_Aplicado.CST_PIS = row["hifs_cstp_fkey"].ToString();
                        item.Mapa_Fiscal_Aplicado.CST_COFINS = row["hifs_cstc_fkey"].ToString();
                        item.Mapa_Fiscal_Aplicado.CST_IPI = row["hifs_csti_fkey"].ToString();
                        // These values go straight onto the item, not into the map, and are
                        // converted without a DBNull check, so the columns must hold values.
                        item.Calcular_ICMS_ST_Padrao = Convert.ToBoolean(row["hifs_icms_st_padrao"]);
                        item.Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado = Convert.ToBoolean(row["hifs_icms_st_ignorar_iva_ajustado"]);
                        item.Calcular_ICMS_ST_Diferencial = Convert.ToBoolean(row["hifs_icms_st_diferencial"]);
                        item.Calcular_ICMS_ST_Diferencial_Especial_1 = Convert.ToBoolean(row["hifs_icms_st_diferencial_com_base_ajustada"]);
                        item.Calcular_ICMS_ST_Diferencial_Especial_2 = Convert.ToBoolean(row["hifs_icms_st_diferencial_com_base_ajustada_2"]);
                        item.Calcular_ICMS_ST_Diferencial_Especial_3 = Convert.ToBoolean(row["hifs_icms_st_diferencial_com_base_ajustada_3"]);
                        item.Calcular_ICMS_ST_Diferencial_Especial_4 = Convert.ToBoolean(row["hifs_icms_st_diferencial_com_base_ajustada_4"]);                        
                        item.Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS = Convert.ToBoolean(row["hifs_icms_st_ignorar_reducao_icms"]);
                        item.ICMS_ST_BaseCalculo_Aliquota = Convert.ToDecimal(row["hifs_icms_st_base_icms"]);
                        item.DIFAL_Aliquota_Especifica = Convert.ToDecimal(row["hifs_difal_aliq_especifica"]);
                        item.Calcular_ICMS_ST_Diferencial_Formula = row["hifs_mpfor_id"].ToString();
                        item.Calcular_ICMS_ST_Normal_Formula = row["hifs_st_mpfor_id"].ToString();
                        item.Calcular_IPI_Formula = row["hifs_ipi_mpfor_id"].ToString();
                        item.Calcular_PIS_Formula = row["hifs_pis_mpfor_id"].ToString();
                        item.Calcular_COFINS_Formula = row["hifs_cofins_mpfor_id"].ToString();

                        // IVA is replaced only when the column has a value; otherwise the item
                        // keeps its IVA.
                        if (row["hifs_iva"].Equals(DBNull.Value) == false)
                            item.IVA_Aliquota = Convert.ToDecimal(row["hifs_iva"]);

                        // The first matching row, the most specific by the sort order, is kept and
                        // the rest are not examined.
                        break;
                    }
                    else
                    {
                        // Marks this row as not applied; the next row replaces the map again.
                        item.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa = false;
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null becomes
        /// an empty string.
        /// </summary>
        private static string _Escapar_Sql(string sValor)
        {
            return (sValor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Hifs_ID must be numeric text, as Convert.ToInt32 throws FormatException otherwise. An ID
        /// already in myHistoricos returns before any database query.
        /// </summary>
        private void _Adicionar_HIstorico(string Hifs_ID)
        {
            //@@refcod: Evita buscas no banco desnecessarios
            bool jaExiste = myHistoricos.Any(p => p.Hifs_ID == Convert.ToInt32(Hifs_ID));
            if (jaExiste)
                return;

            //@@refcod: Pego os dados a apenas não foi carregdo 
            string sHistorico = myConexao.Pegar_Campo("SELECT hifs_desc FROM Historicos_Fiscais WHERE hifs_id = " + Convert.ToInt32(Hifs_ID), null).ToString().Trim();

            //Verifica no resul final se histórico já existe
            jaExiste = myHistoricos.Any(p => p.Historico == sHistorico);
            // A different ID with the same description text is also dropped, so the list holds
            // distinct texts.
            if (jaExiste)
                return;

            // Stores the numeric ID and the trimmed text, so later calls with the same ID or text
            // stop early.
            Calculo_Tributario_Memo obj = new Calculo_Tributario_Memo();
            obj.Hifs_ID = Convert.ToInt32(Hifs_ID);
            obj.Historico = sHistorico;
            myHistoricos.Add(obj);
        }
    }
}
