/*
 * Imports spreadsheet rows into the rol of one contract-validity consumption group, either adding
 * new items or updating items already there. The constructor fills the layout combo with EDI
 * schemas filtered by cntPrefixo_Layout, and picking a layout creates the importer control on
 * first use and loads that layout into it. Carregar must run before an import starts, because the
 * start handler reads the group's rol items. For each run, the importer raises CALTARIX_Iniciar to
 * open the connection, reset the counters and build the lookups, then CALTARIX_Validar once per
 * row, which Importar_Linha handles, then CALTARIX_Terminar to close the connection and show the
 * summary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public partial class frmContrato_Rol_Importacao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Indicador que diferencia os layouts de importacao do Rol dos demais.
        /// </summary>
        private const String cntPrefixo_Layout = "Contrato - ";

        /// <summary>
        /// Limites das mascaras de codigo e de descricao.
        /// </summary>
        private const Int32 cntTamanho_Mascara_Codigo = 60;
        /// <summary>
        /// Both limits are checked against the trimmed cell text; a longer value fails the whole
        /// row instead of being cut.
        /// </summary>
        private const Int32 cntTamanho_Mascara_Descricao = 2000;

        /// <summary>
        /// Carregar sets the group, the first layout choice creates the importer, and the start
        /// handler opens myConexao, which every product and rol lookup then uses until the end
        /// handler closes it.
        /// </summary>
        private Contrato_Vigencia_Grupo_Consumo myGrupo_Consumo;
        private CALTARIXImportador myUscImportador;
        private CALTARIX.ConexaoSqlClient myConexao;

        /// <summary>
        /// Produtos que ja estao no Rol da vigencia (Prod_Pkey -> chave do item do rol).
        /// </summary>
        private Dictionary<String, Int32> myProdutos_No_Rol;

        /// <summary>
        /// Codigos do cliente na vigencia (cadastro de mascaras) - principal e demais
        /// participantes (Pegar_Codigos_Clientes). Cada codigo lista as linhas do
        /// cadastro, para desempatar codigos repetidos entre clientes distintos.
        /// </summary>
        private Dictionary<String, List<DataRow>> myCodigos_Clientes;

        /// <summary>
        /// Produtos incluidos nesta importacao (Prod_Pkey -> linha do arquivo). O rol guarda uma
        /// linha por produto, portanto, repeti-lo no mesmo arquivo nao pode virar um update silencioso.
        /// </summary>
        private Dictionary<String, String> myProdutos_Nesta_Importacao;

        /// <summary>
        /// Reset at each run start. Each row that finishes moves one of these: an insert, an
        /// update, an unchanged existing item, or a failure of any kind, including exceptions.
        /// </summary>
        private Int32 myInseridos;
        private Int32 myAtualizados;
        private Int32 myIgnorados;
        private Int32 myErros;

        /// <summary>
        /// Sinal para o chamador: a importacao gravou algo no rol.
        /// </summary>
        public Boolean CALTARIX_Houve_Importacao
        {
            // Reflects only the latest run, since the counters are reset at its start; a run that
            // only ignored or failed rows yields false.
            get { return ((myInseridos > 0) || (myAtualizados > 0)); }
        }

        /// <summary>
        /// InitializeComponent must come first, since Inicializar_Componentes fills the combo and
        /// the validator it creates.
        /// </summary>
        public frmContrato_Rol_Importacao()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // SelectedIndex -1 means nothing is chosen, so no layout is loaded; the importer is
            // built only on the first real choice, inside the busy indicator.
            comboBoxEdit_Layout.EditValueChanged += delegate
            {
                if (comboBoxEdit_Layout.SelectedIndex == -1)
                {
                    return;
                }

                if (myUscImportador == null)
                {
                    xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();

                    Inicializar_Componente_Importador();

                    xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
                }

                // Later choices reuse the same importer and just load the layout whose key is the
                // selected item's Chave.
                myUscImportador.Carregar(Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(ExtXtraForm.eTP_Des.Fechar, true);

            // A short-lived connection used only to list the layouts, closed right after the combo
            // is filled.
            var Conexao = new CALTARIX.ConexaoSqlClient(
                Logon.String_Conexao);
            {
                comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(Conexao, cntPrefixo_Layout);
            }
            Conexao.Fechar();

            this.caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Layout, "");
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// O grupo de consumo (rol) ao qual os itens serao acrescentados.
        /// </summary>
        public void Carregar(Contrato_Vigencia_Grupo_Consumo grupo_consumo)
        {
            // Clearing the product map makes the next run rebuild it from this group's items; the
            // importer and chosen layout stay as they are.
            myGrupo_Consumo = grupo_consumo;
            myProdutos_No_Rol = null;

            this.Text = "Importar Itens para o Rol - " + myGrupo_Consumo.GridCol_Nome;
        }

        /// <summary>
        /// Creates the importer inside the host control and wires its start, per-row and end events
        /// to this form's state.
        /// </summary>
        private void Inicializar_Componente_Importador()
        {
            myUscImportador = new CALTARIXImportador();
            {
                myUscImportador.Dock = DockStyle.Fill;
            }
            xtraUserControl_Main.Controls.Add(myUscImportador);

            myUscImportador.CALTARIX_Iniciar += delegate
            {
                // One connection per run, kept open across all rows so each lookup and write
                // reuses it.
                myConexao = new CALTARIX.ConexaoSqlClient(
                    Logon.String_Conexao);

                // Counters restart for each run, and the summary and CALTARIX_Houve_Importacao
                // read them.
                myInseridos = 0;
                myAtualizados = 0;
                myIgnorados = 0;
                myErros = 0;

                // Built only once after Carregar. Later runs reuse it, including IDs added by
                // inserts in earlier runs, so importing the same file again takes the update path
                // instead of inserting again.
                if (myProdutos_No_Rol == null)
                {
                    myProdutos_No_Rol = new Dictionary<String, Int32>();
                    foreach (Contrato_Vigencia_Grupo_Consumo_Rol Item in myGrupo_Consumo.Grupo_Consumo_Rol)
                    {
                        // Keys are trimmed to match the trimmed lookups in Importar_Linha; if two
                        // items share a Prod_Pkey, the indexer keeps the last ID instead of
                        // throwing.
                        myProdutos_No_Rol[Item.GridCol_Prod_Pkey.Trim()] = Item.GridCol_ID;
                    }
                }

                //Carregado sob demanda: o rol pode nao usar "Código do cliente" e nao ha por que pesa-lo.
                myCodigos_Clientes = null;

                // Reset per run, together with the client-code cache just above, so repeated
                // products are caught only within one file.
                myProdutos_Nesta_Importacao = new Dictionary<String, String>();
            };

            myUscImportador.CALTARIX_Terminar += delegate
            {
                // Closes only an open connection; the summary adds the copy hint only when at
                // least one row failed.
                if ((myConexao != null)
                    && (myConexao.Estado_Conexao == ConnectionState.Open))
                {
                    myConexao.Fechar();
                }

                Mensagem.Exibir_Informacao(
                    "Importação concluída." + Environment.NewLine + Environment.NewLine +
                    String.Format("Itens acrescentados ao rol: {0}{1}", myInseridos, Environment.NewLine) +
                    String.Format("Itens atualizados: {0}{1}", myAtualizados, Environment.NewLine) +
                    String.Format("Ignorados por já estarem no rol: {0}{1}", myIgnorados, Environment.NewLine) +
                    String.Format("Linhas com erro: {0}", myErros) +
                    (myErros > 0 ?
                        Environment.NewLine + Environment.NewLine +
                        "Use \"Copiar Resultado\" para levar a relação de erros a um editor ou planilha antes de fechar a tela."
                        : String.Empty),
                    this);
            };

            // Every data row goes through Importar_Linha, which reports the outcome through
            // e.Sucesso and e.Mensagem_Erro.
            myUscImportador.CALTARIX_Validar += delegate(Object s, CALTARIXImportador.EDI_Validar_EventArgs e)
            {
                Importar_Linha(e);
            };
        }

        /// <summary>
        /// Reads the row's fields into a product key, numbers and masks, stops at the first bad
        /// field, and rejects a product already seen in this file. It then derives the missing
        /// value and updates the existing rol item or inserts a new one.
        /// </summary>
        private void Importar_Linha(CALTARIXImportador.EDI_Validar_EventArgs row)
        {
            // Declared outside the try so the catch can name the column being read when an
            // exception hit.
            String sColuna = String.Empty;

            try
            {
                // Paired with Descansar in the finally, so the busy state ends on early returns
                // and on exceptions too.
                Trabalho.Iniciar(true);

                String sProd_Pkey = String.Empty;
                Decimal dQuantidade = 0; Decimal dValor_Total = 0; Decimal dValor_Unitario = 0;
                String sMascara_Codigo = String.Empty;
                String sMascara_Descricao = String.Empty;

                // These flags record that the layout has the column, not that the cell has text: a
                // blank cell still sets the flag and, through Converter_Numero, gives 0.
                Boolean bInformou_Quantidade = false;
                Boolean bInformou_Valor_Total = false;
                Boolean bInformou_Valor_Unitario = false;
                Boolean bInformou_Mascaras = false;

                String sErro = String.Empty;

                // Fields are handled in layout order. If both the barcode and client-code columns
                // are present, the later one sets sProd_Pkey; the client code and mask code also
                // overwrite each other.
                foreach (CALTARIXImportador.EDI_Dado Dado in row.Linha.Registro)
                {
                    sColuna = Dado.XLXS_Coluna;

                    // Only the first value of the field is used, trimmed; error messages quote the
                    // untrimmed original.
                    String sValor = Dado.XLXS_Valor[0].Trim();
                    String sField = Dado.Fieldname.ToUpper();
                    // For column B with Numero 4, this gives "Linha B5".
                    String sPosicao = String.Format("Linha {0}{1}", Dado.XLXS_Coluna, row.Linha.Numero + 1);

                    switch (sField)
                    {
                        case "PROD_BAR__CODE":
                            {
                                var Produto = new clsProduto(Sessao.Sessao_Atual, myConexao);
                                {
                                    Produto.Codigo = sValor;
                                }
                                // An unknown barcode fails the row; on success only the product's
                                // Pkey is kept.
                                if (Produto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                                {
                                    sProd_Pkey = Produto.Pkey;
                                }
                                else
                                {
                                    sErro = sPosicao + ": Produto '" + Dado.XLXS_Valor[0] + "' não encontrado.";
                                }
                                break;
                            }
                        case "CUSP_REFE":
                            {
                                bInformou_Mascaras = true;
                                if (sValor.Length > cntTamanho_Mascara_Codigo)
                                {
                                    sErro = String.Format(
                                        "{0}: Código do cliente com {1} caracteres; o limite é {2}.",
                                        sPosicao, sValor.Length, cntTamanho_Mascara_Codigo);
                                }
                                else
                                {
                                    //Entra nas mascaras do rol; o produto sai do cadastro de mascaras do cliente.
                                    sMascara_Codigo = sValor;
                                    // Returns String.Empty on success; on failure sProd_Pkey comes
                                    // back empty and the message fails the row.
                                    sErro = Localizar_Produto_Por_Codigo_Cliente(sValor, sPosicao, out sProd_Pkey);
                                }
                                break;
                            }
                        case "CVGCR_QTDE_CONTRATADA":
                            {
                                bInformou_Quantidade = true;
                                // A blank cell passes as 0, so only text that does not parse fails
                                // here.
                                if (!Converter_Numero(sValor, out dQuantidade))
                                {
                                    sErro = sPosicao + ": Quantidade '" + Dado.XLXS_Valor[0] + "' inválida.";
                                }
                                break;
                            }
                        case "CVGCR_VALOR_CONTRATADO":
                            {
                                bInformou_Valor_Total = true;
                                if (!Converter_Numero(sValor, out dValor_Total))
                                {
                                    sErro = sPosicao + ": Valor total '" + Dado.XLXS_Valor[0] + "' inválido.";
                                }
                                break;
                            }
                        case "CVGCR_VALOR_UNITARIO":
                            {
                                bInformou_Valor_Unitario = true;
                                if (!Converter_Numero(sValor, out dValor_Unitario))
                                {
                                    sErro = sPosicao + ": Valor unitário '" + Dado.XLXS_Valor[0] + "' inválido.";
                                }
                                break;
                            }
                        case "CVGCR_MASCARA_CODIGO":
                            {
                                bInformou_Mascaras = true;
                                if (sValor.Length > cntTamanho_Mascara_Codigo)
                                {
                                    sErro = String.Format(
                                        "{0}: Máscara de código com {1} caracteres; o limite é {2}.",
                                        sPosicao, sValor.Length, cntTamanho_Mascara_Codigo);
                                }
                                else
                                {
                                    sMascara_Codigo = sValor;
                                }
                                break;
                            }
                        case "CVGCR_MASCARA_DESCRICAO":
                            {
                                bInformou_Mascaras = true;
                                if (sValor.Length > cntTamanho_Mascara_Descricao)
                                {
                                    sErro = String.Format(
                                        "{0}: Máscara de descrição com {1} caracteres; o limite é {2}.",
                                        sPosicao, sValor.Length, cntTamanho_Mascara_Descricao);
                                }
                                else
                                {
                                    sMascara_Descricao = sValor;
                                }
                                break;
                            }
                    }

                    // The first error ends the row: later fields are not read and nothing is
                    // written.
                    if (sErro != String.Empty)
                    {
                        row.Sucesso = false;
                        row.Mensagem_Erro = sErro;
                        myErros++;

                        return;
                    }
                }

                //Duas linhas do mesmo produto no mesmo arquivo nao podem virar um update silencioso.
                String sLinha_Ja_No_Rol;
                // Checked before any write, so the second occurrence of a product never touches
                // the rol item the first one wrote.
                if (myProdutos_Nesta_Importacao.TryGetValue(sProd_Pkey.Trim(), out sLinha_Ja_No_Rol))
                {
                    row.Sucesso = false;
                    row.Mensagem_Erro = String.Format(
                        "Linha {0}: o mesmo produto já veio na {1}. O rol guarda uma linha por produto; esta linha não foi gravada.",
                        row.Linha.Numero + 1, sLinha_Ja_No_Rol);
                    myErros++;

                    return;
                }

                // Quantity and unit price keep 6 decimals and the total keeps 2, with halves
                // rounded away from zero: a total of 10.005 becomes 10.01.
                dQuantidade = Math.Round(dQuantidade, 6, MidpointRounding.AwayFromZero);
                dValor_Unitario = Math.Round(dValor_Unitario, 6, MidpointRounding.AwayFromZero);
                dValor_Total = Math.Round(dValor_Total, 2, MidpointRounding.AwayFromZero);

                // With only a total, quantity 3 and total 10.00 give a unit price of 3.333333, and
                // quantity 0 gives 0 instead of dividing by zero. With only a unit price, 3 ×
                // 3.333333 = 9.999999 gives a total of 10.00. With both or neither, the values
                // stay as read, and neither means both are 0.
                if (bInformou_Valor_Total && !bInformou_Valor_Unitario)
                {
                    dValor_Unitario = (dQuantidade == 0) ? 0 : Math.Round(dValor_Total / dQuantidade, 6, MidpointRounding.AwayFromZero);
                }
                else if (bInformou_Valor_Unitario && !bInformou_Valor_Total)
                {
                    dValor_Total = Math.Round(dQuantidade * dValor_Unitario, 2, MidpointRounding.AwayFromZero);
                }

                Boolean bInformou_Algo_Do_Rol =
                    bInformou_Quantidade || bInformou_Valor_Total || bInformou_Valor_Unitario;

                // Filled the same way for insert and update; any value column the layout lacks
                // stays at 0 or is derived as above.
                var Item_Rol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(Sessao.Sessao_Atual, myConexao);
                {
                    Item_Rol.Quantidade_Contratada = dQuantidade;
                    Item_Rol.Valor_Contratado = dValor_Total;
                    Item_Rol.Valor_Unitario = dValor_Unitario;

                    Item_Rol.Mascara_Codigo = sMascara_Codigo;
                    Item_Rol.Mascara_Descricao = sMascara_Descricao;
                }

                // Used in the repeated-product message: Numero 6 with code ABC gives "linha 7
                // (código ABC)".
                String sReferencia_Linha = (sMascara_Codigo != String.Empty)
                    ? String.Format("linha {0} (código {1})", row.Linha.Numero + 1, sMascara_Codigo)
                    : String.Format("linha {0}", row.Linha.Numero + 1);

                Int32 iID_Rol;
                if (myProdutos_No_Rol.TryGetValue(sProd_Pkey.Trim(), out iID_Rol))
                {
                    //Mascaras tem gravacao propria (Atualizar_Mascaras); linha sem quantidade, valores
                    //nem mascaras deixa o item do rol como esta.
                    if (!bInformou_Algo_Do_Rol && !bInformou_Mascaras)
                    {
                        // An unchanged row is still recorded, so a later row with the same product
                        // in this file is rejected as a repeat.
                        myProdutos_Nesta_Importacao[sProd_Pkey.Trim()] = sReferencia_Linha;

                        row.Sucesso = true;
                        myIgnorados++;

                        return;
                    }

                    // Points the update at the existing rol item found by product.
                    Item_Rol.ID = iID_Rol;

                    if (bInformou_Algo_Do_Rol)
                    {
                        // The two writes are separate: if the mask write throws after this one
                        // succeeds, the row counts as an error while this update remains.
                        Item_Rol.Atualizar();
                    }

                    if (bInformou_Mascaras)
                    {
                        Item_Rol.Atualizar_Mascaras();
                    }

                    myProdutos_Nesta_Importacao[sProd_Pkey.Trim()] = sReferencia_Linha;

                    row.Sucesso = true;
                    myAtualizados++;
                }
                else
                {
                    // The new item joins the group's consumable group, and the product is given by
                    // Pkey alone.
                    Item_Rol.Grupo_Consumivel = myGrupo_Consumo.Grupo_Consumivel;

                    Item_Rol.Produto = new clsProduto((clsSessao)null) { Pkey = sProd_Pkey };

                    Item_Rol.Inserir();

                    // The ID the item holds after Inserir is recorded, so later runs in this form
                    // take the update path for this product.
                    myProdutos_No_Rol[sProd_Pkey.Trim()] = Item_Rol.ID;
                    myProdutos_Nesta_Importacao[sProd_Pkey.Trim()] = sReferencia_Linha;

                    row.Sucesso = true;
                    myInseridos++;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a lookup or write fails only this row and does not leave the
                // handler; the position uses the last column read, such as "Linha C12".
                row.Sucesso = false;
                row.Mensagem_Erro = String.Format("Linha {0}{1}: {2}", 
                    sColuna, row.Linha.Numero + 1, ex.Message);
                myErros++;
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Blank text returns true with 0, so empty numeric cells read as zero. Parsing follows the
        /// current culture, so under pt-BR "1.234,5" is 1234.5. A leading sign and an exponent are
        /// accepted, so "1E3" is 1000, but currency symbols and parentheses are not.
        /// </summary>
        private Boolean Converter_Numero(String sValor, out Decimal dNumero)
        {
            dNumero = 0;

            if (sValor == String.Empty)
            {
                return true;
            }

            return Decimal.TryParse(
                sValor,
                System.Globalization.NumberStyles.AllowLeadingSign |
                System.Globalization.NumberStyles.AllowDecimalPoint |
                System.Globalization.NumberStyles.AllowThousands |
                System.Globalization.NumberStyles.AllowLeadingWhite |
                System.Globalization.NumberStyles.AllowTrailingWhite |
                System.Globalization.NumberStyles.AllowExponent,
                System.Globalization.CultureInfo.CurrentCulture,
                out dNumero);
        }

        /// <summary>
        /// Resolve o codigo do cliente no cadastro de mascaras da vigencia (principal e demais
        /// participantes) para o produto a entrar no rol. Codigo inexistente ou ambiguo vira erro
        /// na linha: adivinhar o produto no rol financeiro nao e aceitavel.
        /// </summary>
        private String Localizar_Produto_Por_Codigo_Cliente(String sCodigo, String sLinha, out String sProd_Pkey)
        {
            // Left empty on every failure path, so callers only use it when the returned message
            // is empty.
            sProd_Pkey = String.Empty;

            if (sCodigo == String.Empty)
            {
                return sLinha + ": Código do cliente em branco.";
            }

            // Loaded on the first client-code row of a run and kept for the rest of it. Keys
            // ignore case and are stored as read without trimming, and repeated codes collect all
            // their rows.
            if (myCodigos_Clientes == null)
            {
                myCodigos_Clientes = new Dictionary<String, List<DataRow>>(StringComparer.OrdinalIgnoreCase);

                foreach (DataRow dr in myGrupo_Consumo.Pegar_Codigos_Clientes(myConexao).Rows)
                {
                    String sCodigos = dr["Codigo_Cliente"].ToString();

                    List<DataRow> drLintas;
                    if (!myCodigos_Clientes.TryGetValue(sCodigos, out drLintas))
                    {
                        drLintas = new List<DataRow>();
                        myCodigos_Clientes[sCodigos] = drLintas;
                    }

                    drLintas.Add(dr);
                }
            }

            List<DataRow> drCandidatos;
            if (!myCodigos_Clientes.TryGetValue(sCodigo, out drCandidatos))
            {
                return sLinha + ": Código do cliente '" + sCodigo +
                    "' não está no cadastro de máscaras do cliente principal nem dos demais participantes da vigência.";
            }

            //Principal vence codigos repetidos entre clientes distintos.
            List<DataRow> drPrincipais = drCandidatos.Where(dr => Convert.ToBoolean(dr["Principal"])).ToList();
            // Rows from the principal client win when present. If code X1 maps to product A for
            // the principal and to B for a participant, A is used. If only participants map it, to
            // A and B, the row fails as ambiguous.
            List<DataRow> drEscopo = (drPrincipais.Count > 0) ? drPrincipais : drCandidatos;

            // Several cadastro rows for the same product count as one.
            List<String> sProdutos = drEscopo.Select(dr => dr["cusp_prod_fkey"].ToString()).Distinct().ToList();

            if (sProdutos.Count == 1)
            {
                sProd_Pkey = sProdutos[0];
                return String.Empty;
            }

            // Lists at most five barcodes, each with its customer codes joined by "/", so the
            // message stays short when a code maps to many products.
            String sDetalhe = String.Join(", ", drEscopo
                .GroupBy(dr => dr["prod_bar__code"].ToString())
                .Take(5)
                .Select(g => g.Key + " (cliente " +
                    String.Join("/", g.Select(dr => dr["cust_code"].ToString()).Distinct()) + ")"));

            return String.Format(
                "{0}: Código do cliente '{1}' aponta para {2} produtos: {3}. Corrija o cadastro de máscaras do cliente.",
                sLinha, sCodigo, sProdutos.Count, sDetalhe);
        }
    }
}
