/*
 * Connects the quote header editors to the quote business object in both directions. Ligar_Edicao
 * subscribes handlers that read an edited control and pass its value to myOrcamento through
 * Aplicar, Aplicar_Com_Avisos or Alterar. _Carregar goes the other way: it fills every control
 * from myOrcamento.Cabecalho, then loads the creation and change sessions and the totals over one
 * connection. While controls are filled in code, the myCarregando flag is raised, and
 * Aplicar_Moeda checks it before applying anything. Mostrar_Totais writes computed taxes and
 * totals back into the editors and decides whether the foreign-currency total is shown.
 */
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento {
public partial class uscOrcamento_Geral : DevExpress.XtraEditors.XtraUserControl {
private void Ligar_Edicao() {
// The handler reads the selected movement type when it fires, and sends an empty key when nothing
// is selected.
caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => {
clsTipo_Movimento objTipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
string sMovimento = (objTipo_Movimento == null) ? string.Empty : objTipo_Movimento.Pkey;
Aplicar_Com_Avisos((out List<string> avisos) => {
return myOrcamento.Definir_Tipo_Movimento(sMovimento, out avisos, null);
}, true);
};
comboBoxEdit_Serie.SelectedIndexChanged += (s, e) => {
// Chave gives an empty string for no selection, and that empty key is stored as a null series
// rather than a series with a blank ID.
string sSerie = Chave(comboBoxEdit_Serie);
Alterar(o => {
// The series object carries only the chosen ID and a null session, enough to identify the
// selection on the quote.
o.Serie_Fiscal = (sSerie == string.Empty) ? null : new clsSerie_Fiscal((clsSessao)null) { ID = sSerie };
});
};
dateEdit_Emissao.EditValueChanged += (s, e) => {
System.DateTime dEmissao = dateEdit_Emissao.DateTime;
Aplicar(() => {
return myOrcamento.Definir_Emissao(dEmissao);
}, false);
};
// The four seller filters map to seller slots 1 to 4 in array order.
BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit[] filtros = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit[] { caltarixFiltro_Vendedor_searchLookUpEdit_01, caltarixFiltro_Vendedor_searchLookUpEdit_02, caltarixFiltro_Vendedor_searchLookUpEdit_03, caltarixFiltro_Vendedor_searchLookUpEdit_04 };
for (int i = 0; i < filtros.Length; i++) {
// The slot number and the filter are copied into loop locals so each closure keeps its own values.
// Capturing i directly would make every handler see i after the loop, so all four would call
// Definir_Vendedor with slot 5.
int iVendedor = i + 1;
BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit filtro = filtros[i];
filtro.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => {
// The seller ID is trimmed before it is applied, and a cleared filter sends an empty string.
string sVendedor = (filtro.CALTARIX_Vendedor == null) ? string.Empty : filtro.CALTARIX_Vendedor.ID.Trim();
Aplicar(() => {
return myOrcamento.Definir_Vendedor(iVendedor, sVendedor);
}, false);
};
}
// The contact is written on Leave, so it is applied once per edit rather than on every keystroke.
memoEdit_Contato.Leave += (s, e) => {
string sContato = memoEdit_Contato.Text;
Alterar(o => {
o.Contato_Cliente = sContato;
});
};
comboBoxEdit_Tipo.SelectedIndexChanged += (s, e) => {
string sTipo = Chave(comboBoxEdit_Tipo);
Alterar(o => {
o.Tipo_Pedido_Venda = (sTipo == string.Empty) ? null : new clsTipo_Pedido_Venda((clsSessao)null) { ID = sTipo };
});
};
comboBoxEdit_Canal.SelectedIndexChanged += (s, e) => {
string sCanal = Chave(comboBoxEdit_Canal);
Alterar(o => {
o.CRM_Canal_Relacionamento = (sCanal == string.Empty) ? null : new clsCRM_Canal((clsSessao)null) { ID = sCanal };
});
};
comboBoxEdit_Previsao.SelectedIndexChanged += (s, e) => {
string sPrevisao = Chave(comboBoxEdit_Previsao);
Alterar(o => {
o.CRM_Previsao_Fechamento_Prazo = (sPrevisao == string.Empty) ? null : new clsCRM_Previsao_Fechamento_Prazo((clsSessao)null) { ID = sPrevisao };
});
};
comboBoxEdit_Probabilidade.SelectedIndexChanged += (s, e) => {
string sProbabilidade = Chave(comboBoxEdit_Probabilidade);
Alterar(o => {
o.CRM_Previsao_Fechamento_Probabilidade = (sProbabilidade == string.Empty) ? null : new clsCRM_Previsao_Fechamento_Probabilidade((clsSessao)null) { ID = sProbabilidade };
});
};
// The local-currency freight, insurance and accessory-expense fields apply only when no foreign
// currency is linked, because the EX fields below drive those values in that case.
foreach (DevExpress.XtraEditors.TextEdit item in new DevExpress.XtraEditors.TextEdit[] { textEdit_Frete, textEdit_Seguro, textEdit_DA }) {
item.Leave += (s, e) => {
if ((myOrcamento == null) || myOrcamento.Moeda_Ligada) return;
clsOrcamento o = myOrcamento.Cabecalho.Orcamento;
// Nothing is reapplied when all three fields still match the stored quote, so tabbing through
// unchanged fields causes no recalculation.
if ((Valor(textEdit_Frete) == o.Valor_Frete) && (Valor(textEdit_Seguro) == o.Valor_Seguro) && (Valor(textEdit_DA) == o.Valor_Despesas_Acessorias)) return;
Aplicar_Com_Avisos(Aplicar_Valores, true);
};
}
textEdit_Desconto.Leave += (s, e) => {
// The discount is reapplied only when the edited value differs from the quote's stored discount.
if ((myOrcamento == null) || (Valor(textEdit_Desconto) == myOrcamento.Cabecalho.Orcamento.Desconto_Valor)) return;
Aplicar_Com_Avisos(Aplicar_Desconto, true);
};
// This mirrors the local-currency handlers, but only acts while a foreign currency is linked and
// only when one of the three foreign amounts changed.
foreach (DevExpress.XtraEditors.TextEdit item in new DevExpress.XtraEditors.TextEdit[] { textEdit_EX_Frete, textEdit_EX_Seguro, textEdit_EX_DA }) {
item.Leave += (s, e) => {
if ((myOrcamento == null) || (!myOrcamento.Moeda_Ligada)) return;
clsOrcamento o = myOrcamento.Cabecalho.Orcamento;
if ((Valor(textEdit_EX_Frete) == o.Frete_Valor_Moeda_Estrangeira) && (Valor(textEdit_EX_Seguro) == o.Seguro_Valor_Moeda_Estrangeira) && (Valor(textEdit_EX_DA) == o.Despesa_Acessoria_Valor_Moeda_Estrangeira)) return;
Aplicar_Com_Avisos(Aplicar_Valores_Moeda, true);
};
}
// Changing the currency and leaving the exchange-rate field both go through Aplicar_Moeda, which
// decides whether anything changed.
comboBoxEdit_Moeda.SelectedIndexChanged += (s, e) => {
Aplicar_Moeda();
};
textEdit_EX_Cotacao.Leave += (s, e) => {
Aplicar_Moeda();
};
}
private void Aplicar_Moeda() {
// Currency is applied only outside loading, with a quote present and the export box checked.
if (myCarregando || (myOrcamento == null) || (!checkEdit_Exportacao.Checked)) return;
string sMoeda = Chave(comboBoxEdit_Moeda);
decimal dCotacao = Valor(textEdit_EX_Cotacao);
// An empty currency or a rate of zero or less is ignored, so a half-filled pair is never sent.
if ((sMoeda == string.Empty) || (dCotacao <= 0.0M)) return;
// The currency is skipped when it is already linked with the same ID and rate. For example, if the
// quote is linked to a currency at rate 5.20 and the user leaves the rate at 5.20, no call is
// made.
if (myOrcamento.Moeda_Ligada && (sMoeda == myOrcamento.Cabecalho.Orcamento.Moeda_Estrangeira_ID.Trim()) && (dCotacao == myOrcamento.Cotacao)) return;
Aplicar(() => {
    return myOrcamento.Definir_Moeda(sMoeda, dCotacao);
}, true);
}
/// <summary>
/// Prepares the control for a new quote. The BUYO_ALLOW_DOC_EDIT parameter equal to "1" lets the
/// user type the quote code.
/// </summary>
public void Novo(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento) {
myOrcamento = orcamento;
ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
bool bAllowEdit = clsParametro.Pegar(objConexao, "BUYO_ALLOW_DOC_EDIT").Valor == "1";
// The parameter connection is closed before loading, because _Carregar opens its own.
objConexao.Fechar();
_Carregar();
// These steps must follow _Carregar, which always sets the code field read-only and fills it with
// the quote number.
textEdit_Codigo.Text = string.Empty;
textEdit_Codigo.ReadOnly = !bAllowEdit;
}
/// <summary>
/// Loads an existing quote and returns the exception instead of throwing it; null means success.
/// Errors from Carregar_Sessoes reach the caller this way.
/// </summary>
public System.Exception Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento) {
try {
myOrcamento = orcamento;
myCarregando = true;
_Carregar();
myCarregando = false;
return null;
}
catch (System.Exception ex) {
return ex;
}
}
/// <summary>
/// Fills all header controls, then sessions and totals. The whole body runs with myCarregando set.
/// </summary>
private void _Carregar() {
myCarregando = true;
try {
BriveVan.Negocios.Vendas.Orcamento.Orcamento_Cabecalho cabecalho = myOrcamento.Cabecalho;
textEdit_Codigo.Text = cabecalho.Orcamento.Numero;
textEdit_Codigo.ReadOnly = true;
// The series list depends on the branch, so the series and movement-type lists are reloaded only
// when the shown branch is missing or differs.
if ((caltarixFiltro_Filial_searchLookUpEdit.Filial == null) || (caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim() != cabecalho.Orcamento.Filial_ID.Trim())) {
caltarixFiltro_Filial_searchLookUpEdit.Filial = cabecalho.Orcamento.Filial;
Carregar_Serie();
Carregar_Tipo_Movimento();
}
// When the control is editable, the branch can be changed only while the quote ID is int.MinValue,
// the value this code uses for a quote with no ID yet.
if (myEditavel) caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = (cabecalho.Orcamento.ID == int.MinValue) ? false : true;
dateEdit_Emissao.DateTime = cabecalho.Orcamento.Data_Emissao;
caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = cabecalho.Orcamento.Tipo_Movimento;
ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Serie, cabecalho.Orcamento.Serie_Fiscal_ID);
caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace() ? null : cabecalho.Orcamento.Cliente;
simpleButton_Cliente_Detalhar.Enabled = !cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace();
simpleButton_Central.Enabled = !cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace();
simpleButton_Limite.Enabled = !cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace();
// The quote's own client observation wins when it is set or when there is no client; otherwise the
// client's general observations are shown.
if ((!myOrcamento.Observacao_Cliente.IsNullOrWhiteSpace()) || (cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace())) {
memoEdit_Observacoes.Text = myOrcamento.Observacao_Cliente;
} else {
memoEdit_Observacoes.Text = cabecalho.Orcamento.Cliente.Observacoes_Gerais;
}
caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_1;
caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_2;
caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_3;
caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_4;
if (myEditavel) {
// Only seller slots 1 and 2 are checked for a lock.
caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myOrcamento.Vendedor_Travado(1);
caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myOrcamento.Vendedor_Travado(2);
}
memoEdit_Contato.Text = cabecalho.Orcamento.Contato_Cliente;
// Each CRM and order-type combo falls back to its first item when the quote holds no ID for it.
if (!cabecalho.Orcamento.Tipo_Pedido_Venda_ID.IsNullOrWhiteSpace()) {
ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Tipo, cabecalho.Orcamento.Tipo_Pedido_Venda_ID);
} else {
comboBoxEdit_Tipo.SelectedIndex = 0;
}
if (!cabecalho.Orcamento.CRM_Canal_Relacionamento_ID.IsNullOrWhiteSpace()) {
ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Canal, cabecalho.Orcamento.CRM_Canal_Relacionamento_ID);
} else {
comboBoxEdit_Canal.SelectedIndex = 0;
}
if (!cabecalho.Orcamento.CRM_Previsao_Fechamento_Prazo_ID.IsNullOrWhiteSpace()) {
ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Previsao, cabecalho.Orcamento.CRM_Previsao_Fechamento_Prazo_ID);
} else {
comboBoxEdit_Previsao.SelectedIndex = 0;
}
if (!cabecalho.Orcamento.CRM_Previsao_Fechamento_Probabilidade_ID.IsNullOrWhiteSpace()) {
ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Probabilidade, cabecalho.Orcamento.CRM_Previsao_Fechamento_Probabilidade_ID);
} else {
comboBoxEdit_Probabilidade.SelectedIndex = 0;
}
// A quote with a foreign currency turns on export and shows its currency, rate and foreign
// amounts.
if (!cabecalho.Orcamento.Moeda_Estrangeira_ID.IsNullOrWhiteSpace()) {
checkEdit_Exportacao.Checked = true;
ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Moeda, cabecalho.Orcamento.Moeda_Estrangeira_ID);
textEdit_EX_Cotacao.EditValue = myOrcamento.Cotacao;
textEdit_EX_Frete.EditValue = cabecalho.Orcamento.Frete_Valor_Moeda_Estrangeira;
textEdit_EX_Seguro.EditValue = cabecalho.Orcamento.Seguro_Valor_Moeda_Estrangeira;
textEdit_EX_DA.EditValue = cabecalho.Orcamento.Despesa_Acessoria_Valor_Moeda_Estrangeira;
} else {
// With no currency on the quote, the export fields are reset unless export is already checked on
// an altered quote. That keeps a currency the user is still entering, for example export checked
// but no valid rate applied yet.
if ((!checkEdit_Exportacao.Checked) || (!myOrcamento.Alterado)) {
checkEdit_Exportacao.Checked = false;
comboBoxEdit_Moeda.SelectedIndex = -1;
textEdit_EX_Cotacao.EditValue = 0.0M;
textEdit_EX_Frete.EditValue = 0.0M;
textEdit_EX_Seguro.EditValue = 0.0M;
textEdit_EX_DA.EditValue = 0.0M;
}
}
Ajustar_Valores_Moeda();
// One connection serves both sessions and totals, and the finally block closes it only if it is
// still open.
ConexaoSqlClient objConexao = null;
try {
objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
// Session details are loaded only for a quote that has an ID.
if (cabecalho.Orcamento.ID != int.MinValue) {
Carregar_Sessoes(objConexao);
}
// Totals are computed only when a client is set. A failure is reported and loading goes on to
// validation instead of stopping.
if (!cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace()) {
System.Exception ex;
BriveVan.Negocios.Vendas.Venda_Totais totais;
ex = myOrcamento.Totais(out totais, objConexao);
if (ex == null) {
Mostrar_Totais(totais, objConexao);
} else {
Util.Trabalho.Descansar();
Util.Erros.Processar_Erro(ex);
}
} // if (!cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace()) {
}
finally {
if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
}
caltarixValidacao.CALTARIX_Executar_Validacao(false);
}
finally {
// The flag is cleared to false here, not restored to an earlier value as Mostrar_Totais and
// Carregar_Serie do.
myCarregando = false;
}
}
/// <summary>
/// Looks up the recorded creation and last-change sessions for the saved quote and throws any
/// lookup error to _Carregar. When no session is found, one is built from the recorded user.
/// </summary>
private void Carregar_Sessoes(ConexaoSqlClient objConexao) {
clsOrcamento orcamento = myOrcamento.Cabecalho.Orcamento;
System.Exception ex;
clsSessao objSessao;
ex = BriveVan.Negocios.Vendas.Venda_Sessao.Sessao_Da_Gravacao(orcamento.Sessao_Criacao_ID, orcamento.Usuario_Criacao_ID, orcamento.Data_Criacao, objConexao, out objSessao);
if (ex != null) throw ex;
caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = objSessao ?? new clsSessao(orcamento.Usuario_Criacao);
caltarixSessaoDetalhe_Criacao.CALTARIX_Data = orcamento.Data_Criacao;
ex = BriveVan.Negocios.Vendas.Venda_Sessao.Sessao_Da_Gravacao(orcamento.Sessao_Alteracao_ID, orcamento.Usuario_Ultima_Alteracao_ID, orcamento.Data_Ultima_Alteracao, objConexao, out objSessao);
if (ex != null) throw ex;
caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = objSessao ?? new clsSessao(orcamento.Usuario_Ultima_Alteracao);
caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = orcamento.Data_Ultima_Alteracao;
}
/// <summary>
/// Recomputes and shows totals on demand using its own connection. The busy indicator is ended
/// before any error is processed, on both the returned-error and the thrown-error paths.
/// </summary>
public void Atualizar_Totais() {
if (myOrcamento == null) return;
ConexaoSqlClient objConexao = null;
try {
Util.Trabalho.Iniciar();
objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
System.Exception ex;
BriveVan.Negocios.Vendas.Venda_Totais totais;
ex = myOrcamento.Totais(out totais, objConexao);
Util.Trabalho.Descansar();
if (ex == null) {
Mostrar_Totais(totais, objConexao);
} else {
Util.Erros.Processar_Erro(ex);
}
}
catch (System.Exception ex) {
Util.Trabalho.Descansar();
Util.Erros.Processar_Erro(ex);
}
finally {
if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
}
}
/// <summary>
/// The previous myCarregando value is saved and restored, so a call made during _Carregar leaves
/// the flag raised.
/// </summary>
private void Mostrar_Totais(BriveVan.Negocios.Vendas.Venda_Totais totais, ConexaoSqlClient objConexao) {
bool before = myCarregando;
myCarregando = true;
try {
System.Action<DevExpress.XtraEditors.TextEdit, decimal> exibir = UtilNota_Fiscal_Propria.Exibir_Valor;
exibir(textEdit_ICMS_BC, totais.ICMS_Valor_Base);
exibir(textEdit_ICMS_Valor, totais.ICMS_Valor);
exibir(textEdit_ICMS_ST_BC, totais.ICMS_ST_Valor_Base);
exibir(textEdit_ICMS_ST_Valor, totais.ICMS_ST_Valor);
exibir(textEdit_IPI_Valor, totais.IPI_Valor);
exibir(textEdit_IBS_Valor, totais.IBS_Valor);
exibir(textEdit_CBS_Valor, totais.CBS_Valor);
exibir(textEdit_DIFAL_Valor, totais.DIFAL_Valor);
exibir(textEdit_ISS_Valor, totais.ISS_Valor);
exibir(textEdit_ISS_Retido_Valor, totais.ISS_Retido_Valor);
// Freight, discount, accessory expenses and insurance are shown from the totals too, which
// refreshes the editable fields whose Leave handlers compare against the quote.
exibir(textEdit_Frete, totais.Frete);
exibir(textEdit_Desconto, totais.Desconto);
exibir(textEdit_DA, totais.Despesas_Acessorias);
exibir(textEdit_Seguro, totais.Seguro);
exibir(textEdit_Total_Produtos, totais.Total_Produtos);
exibir(textEdit_Total_Servicos, totais.Total_Servicos);
exibir(textEdit_Total_Geral, totais.Total);
}
finally {
myCarregando = before;
}
// The caption warns that taxes are today's calculation only when the totals came from the stored
// quote, the quote has an ID and it is unaltered.
string Texto_Impostos = (totais.Origem == BriveVan.Negocios.Vendas.Venda_Totais.eOrigem.Gravado) && (myOrcamento.Cabecalho.Orcamento.ID != int.MinValue) && (!myOrcamento.Alterado)
? "Impostos e Totais (cálculo de hoje: orçamento gravado sem os impostos)"
: "Impostos e Totais";
bool bHide = true;
decimal dTotal_Moeda = 0.0M;
// The foreign total is shown only with a linked currency and a positive rate. It stays hidden if
// Total_Moeda fails or the quote has no currency object.
if (myOrcamento.Moeda_Ligada && (myOrcamento.Cotacao > 0.0M)) {
System.Exception ex;
ex = myOrcamento.Total_Moeda(out dTotal_Moeda, objConexao);
BriveVan.Objetos.clsMoeda objMoeda = myOrcamento.Cabecalho.Orcamento.Moeda_Estrangeira;
if ((ex == null) && (objMoeda != null)) {
labelControl_Total_Moeda.Text = "Total em " + objMoeda.Descricao.Trim() + ":";
labelControl_Total_Moeda.Left = textEdit_Total_Moeda.Left - labelControl_Total_Moeda.Width - 5; // Alinhando o texto do label com o próprio textEdit
UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Moeda, dTotal_Moeda);
bHide = false;
}
}
labelControl_Total_Moeda.Visible = !bHide;
textEdit_Total_Moeda.Visible = !bHide;
// layoutControlGroup4 is the group whose caption carries the taxes-and-totals text.
layoutControlGroup4.Text = Texto_Impostos;
}
private void Abrir_Resumo_Tributos() {
if (myOrcamento != null) frmVenda_Resumo_Tributos.Exibir(myOrcamento);
}
/// <summary>
/// Lists the 14 computed display fields, from the ICMS base to the foreign total. Freight,
/// insurance, accessory expenses and discount are left out.
/// </summary>
private System.Collections.Generic.IEnumerable<DevExpress.XtraEditors.TextEdit> Campos_Totais() {
return new DevExpress.XtraEditors.TextEdit[] { textEdit_ICMS_BC, textEdit_ICMS_Valor, textEdit_ICMS_ST_BC, textEdit_ICMS_ST_Valor, textEdit_IPI_Valor, textEdit_IBS_Valor, textEdit_CBS_Valor, textEdit_DIFAL_Valor, textEdit_ISS_Valor, textEdit_ISS_Retido_Valor, textEdit_Total_Produtos, textEdit_Total_Servicos, textEdit_Total_Geral, textEdit_Total_Moeda };
}
/// <summary>
/// Refills the series combo for the current branch and adds a "&lt;NÃO DEFINIDO&gt;" entry. With no
/// branch, the list and value are cleared instead.
/// </summary>
private void Carregar_Serie() {
if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null) {
comboBoxEdit_Serie.Properties.Items.Clear();
comboBoxEdit_Serie.EditValue = null;
return;
}
bool bBefore = myCarregando;
myCarregando = true;
ConexaoSqlClient objConexao = null;
try {
objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
comboBoxEdit_Serie.Properties.Items.Clear();
ExtComboBoxEdit.CALTARIX_Carregar_Serie_Fiscal(comboBoxEdit_Serie, objConexao, caltarixFiltro_Filial_searchLookUpEdit.Filial, false, "<NÃO DEFINIDO>");
}
catch (System.Exception ex) {
Util.Trabalho.Descansar();
Util.Erros.Processar_Erro(ex);
}
finally {
myCarregando = bBefore;
if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) objConexao.Fechar();
}
}
}
}
