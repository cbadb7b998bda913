/*
 * Checks a manually entered own invoice and returns the result as two lists: blocking messages
 * that become restriction items, and warnings the user can accept. Validar checks the header,
 * referenced documents, XML access documents, intermediary, stock locations, movement type,
 * recipient, return settlement and items, reading lookup flags from myContexto. It calls Calcular
 * only when nothing blocks and the note is not calculated yet. After a successful calculation it
 * runs the checks that need computed values, including billing and pending service-order
 * quantities. The nested classes hold the header, context flags, divergences and billing parcels
 * that these steps share.
 */
using CALTARIX;
using static CALTARIX.ConexaoSqlClient;
using CALTARIX.Extensions;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Faturamento
{
    /// <summary>
    /// Inclusão manual de nota própria: valida o que a tela entregou e calcula a nota.
    /// </summary>
    public partial class Nota_Fiscal_Propria_Inclusao : ClasseBaseConexao, IVenda_Duplicatas_Edicao
    {
    #region Métodos

        /// <summary>
        /// Returns null when the checks ran, even if restricoes ends up non-empty; only an
        /// exception thrown inside is returned. The out lists are created before the try, so the
        /// caller always gets non-null lists.
        /// </summary>
        public System.Exception Validar(out List<clsRestricoes_Item> restricoes, out List<string> alertas)
        {
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();
            try
            {
                // Blocking messages are gathered here and turned into restriction items only at
                // the end; whether this list is empty also decides whether Calcular runs.
                List<string> avisos = new();
                if (!myContexto.Filial_Existe) avisos.Add("Informe a filial da nota.");
                if (string.IsNullOrWhiteSpace(myCabecalho.Serie)) avisos.Add("Informe a série da nota.");
                if (string.IsNullOrWhiteSpace(myCabecalho.Vendedor)) avisos.Add("Informe o vendedor.");

                if (myCabecalho.Situacao == "4")
                {
                    // Nota que nasceu de emissão por fora: o número já existe, só entra o que
                    // cabe numa tag <nNF> válida.
                    string numero = (myCabecalho.Numero ?? string.Empty).Trim();
                    // The number is trimmed and must have 1 to 10 characters, only the digits 0 to
                    // 9, and not be all zeros. For example "0000" trims to empty and fails,
                    // "00123" passes, and "12345678901" fails on length.
                    if (numero == string.Empty || numero.Length > 10 || numero.Any(ch => ch < '0' || ch > '9') || numero.Trim('0') == string.Empty)
                        avisos.Add("O número da nota fiscal informado é inválido.");
                }
                else if (myCabecalho.Situacao != "2")
                {
                    // Any other situation, such as an empty string or "3", is blocked; "2" needs
                    // no number check.
                    avisos.Add("A situação da nota precisa ser 2 (aguardando) ou 4 (já emitida).");
                }

                foreach (Referencia referencia in Referencias)
                {
                    // Counts how many of the three reference forms are filled. A key that is null
                    // or only whitespace counts as absent, so exactly one of own note, third-party
                    // note or key must be present.
                    int quantidade = (referencia.Nota_Propria_ID.HasValue ? 1 : 0) +
                        (referencia.Nota_Terceiros_ID.HasValue ? 1 : 0) +
                        ((referencia.Chave ?? string.Empty).Trim() != string.Empty ? 1 : 0);

                    if (quantidade != 1)
                    {
                        avisos.Add("Cada documento referenciado precisa de uma nota nossa, uma nota de terceiros ou uma chave de acesso, só uma delas.");
                        continue;
                    }

                    // References by note ID need no further check; only access keys go on to the
                    // length test.
                    if ((referencia.Chave ?? string.Empty).Trim() == string.Empty) continue;

                    // The result of CALTARIX_Pegar_Numeros on the key must have exactly 44
                    // characters, otherwise the reference is blocked.
                    if (((referencia.Chave ?? string.Empty).CALTARIX_Pegar_Numeros()).Length != 44)
                        avisos.Add($"A chave de acesso referenciada {referencia.Chave.Trim()} precisa ter 44 números.");
                }

                // CPF ou CNPJ autorizado a acessar o XML.
                foreach (Acesso_XML acesso in Acessos_XML)
                {
                    // The document length picks the validator: 14 goes to the CNPJ check, 11 to
                    // the CPF check, and any other length, including empty, fails.
                    string documento = (acesso.Documento ?? string.Empty).CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                    if (!(documento.Length == 14
                        ? documento.CALTARIX_Eh_CNPJ_Valido()
                        : documento.Length == 11 && documento.CALTARIX_Eh_CPF_Valido()))
                        avisos.Add($"O CPF ou CNPJ {acesso.Documento} autorizado a acessar o XML é inválido.");
                }

                clsNota_Fiscal_Eletronica ne = myDados.Nota_Fiscal_Eletronica;
                // The intermediary CNPJ and its seller ID are required only when the indicator is
                // Com_Intermediador.
                if (ne.Intermediador_Indicador == clsNota_Fiscal_Eletronica.eindIntermed.Com_Intermediador)
                {
                    string documento = (ne.Intermediador_CNPJ ?? string.Empty).CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                    if (documento.Length != 14 || !documento.CALTARIX_Eh_CNPJ_Valido())
                        avisos.Add("Informe um CNPJ válido para o intermediador da venda <infIntermed>.");
                    if (string.IsNullOrWhiteSpace(ne.Intermediador_idCadIntTran))
                        avisos.Add("Informe a identificação do vendedor no cadastro do intermediador <idCadIntTran>.");
                }

                // Estoque precisa de almoxarifado, e o tipo de movimento pode exigir o que ele sugere.
                if (myContexto.Movimento_Existe && myContexto.Movimento_Movimenta_Estoque)
                {
                    // Só importa se houver item que movimenta estoque.
                    if (myItens.Any(i => i.Movimenta_Estoque))
                    {
                        // Else-if chain, so only the first failing condition is reported. An empty
                        // suggestion accepts any location; otherwise the trimmed header value must
                        // equal the suggestion, ignoring case. The main location must not be a
                        // third-party one.
                        if (string.IsNullOrWhiteSpace(myCabecalho.Almoxarifado))
                        {
                            avisos.Add("Informe o almoxarifado da movimentação de estoque.");
                        }
                        else if (!myContexto.Almoxarifado_Existe)
                        {
                            avisos.Add("O almoxarifado informado não foi encontrado.");
                        }
                        else if (myContexto.Almoxarifado_Sugerido != string.Empty &&
                            !string.Equals(myContexto.Almoxarifado_Sugerido, myCabecalho.Almoxarifado.Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            avisos.Add("O tipo de movimento exige o almoxarifado que ele sugere.");
                        }
                        else if (myContexto.Almoxarifado_Terceiros)
                        {
                            avisos.Add("O almoxarifado da nota não pode ser um almoxarifado de terceiros.");
                        }
                        else if (!myContexto.Almoxarifado_Liberado)
                        {
                            avisos.Add("Você não tem acesso ao almoxarifado informado.");
                        }

                        // Tipo que controla materiais em poder de terceiros: o almoxarifado de
                        // terceiros tem que vir informado e, havendo sugestão no tipo de movimento,
                        // ser o sugerido.
                        if (myContexto.Movimento_Controla_Remessas)
                        {
                            // Same chain for the remittance location, but here the flag is the
                            // opposite: this location must be a third-party one.
                            if (string.IsNullOrWhiteSpace(myCabecalho.Almoxarifado_Remessa))
                            {
                                avisos.Add("O tipo de movimento controla materiais em poder de terceiros. Informe o almoxarifado de terceiros que recebe o saldo remetido.");
                            }
                            else if (!myContexto.Almoxarifado_Remessa_Existe)
                            {
                                avisos.Add("O almoxarifado de terceiros informado não foi encontrado.");
                            }
                            else if (myContexto.Almoxarifado_Remessa_Sugerido != string.Empty &&
                                !string.Equals(myContexto.Almoxarifado_Remessa_Sugerido, myCabecalho.Almoxarifado_Remessa.Trim(), StringComparison.OrdinalIgnoreCase))
                            {
                                avisos.Add("O tipo de movimento exige o almoxarifado de terceiros que ele sugere.");
                            }
                            else if (!myContexto.Almoxarifado_Remessa_Terceiros)
                            {
                                avisos.Add($"O almoxarifado {myContexto.Almoxarifado_Remessa_Descricao} não é um almoxarifado de terceiros.");
                            }
                            else if (!myContexto.Almoxarifado_Remessa_Liberado)
                            {
                                avisos.Add("Você não tem acesso ao almoxarifado de terceiros informado.");
                            }
                        }
                    }
                }

                // Once the type exists, the checks below are independent ifs, so several messages
                // for the same type can be reported together.
                if (myCabecalho.Tipo_Movimento == string.Empty)
                {
                    avisos.Add("Informe o tipo de movimento.");
                }
                else if (!myContexto.Movimento_Existe)
                {
                    avisos.Add($"O tipo de movimento {myCabecalho.Tipo_Movimento} não foi encontrado.");
                }
                else
                {
                    // Prefix built once so each message names the type by code and description.
                    string nome = $"O tipo de movimento {myContexto.Movimento_Codigo} - {myContexto.Movimento_Descricao}";
                    if (myContexto.Movimento_Inativo) avisos.Add($"{nome} está inativo.");
                    if (!myContexto.Movimento_Gera_Nota) avisos.Add($"{nome} não gera nota fiscal.");

                    // Liberado para inclusão manual, ou devolução de venda encontrada.
                    bool manual_devolucao = Devolucao_Venda_ID.HasValue && myContexto.Movimento_Devolucao_Venda;
                    // A sale return lifts the manual-inclusion requirement: with
                    // Devolucao_Venda_ID set and a return-type movement, a type not released for
                    // manual inclusion is still accepted.
                    if (!myContexto.Movimento_Inclusao_Manual && !manual_devolucao)
                        avisos.Add($"{nome} não está liberado para a inclusão manual de nota.");

                    // Foi encontrada uma venda para devolver, mas o cadastro do tipo de movimento
                    // diz que esse tipo não é de devolução de venda.
                    if (Devolucao_Venda_ID.HasValue && !myContexto.Movimento_Devolucao_Venda)
                        avisos.Add($"{nome} não é de devolução de venda.");

                    if (!myContexto.Movimento_Liberado_Usuario) avisos.Add($"{nome} não está liberado para o seu usuário.");
                }

                // Only changes the wording of the recipient messages; the checks are the same for
                // both recipient types.
                string entidade = myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Fornecedor ? "fornecedor" : "cliente";
                if (myCabecalho.Destinatario == string.Empty)
                {
                    avisos.Add("Informe o destinatário da nota.");
                }
                else if (!myContexto.Destinatario_Existe)
                {
                    avisos.Add($"O {entidade} {myCabecalho.Destinatario} não foi encontrado.");
                }
                else if (myContexto.Destinatario_Status != "2")
                {
                    // Any status other than "2" counts as not active. When
                    // Devolucao_Destinatario_Inativo_Aceito is set, this becomes a warning instead
                    // of a block.
                    if (Devolucao_Destinatario_Inativo_Aceito)
                    {
                        alertas.Add($"O cliente {myContexto.Destinatario_Nome} está inativo no cadastro. A devolução segue para ele, porque é o cliente da venda.");
                    }
                    else
                    {
                        avisos.Add($"O {entidade} {myContexto.Destinatario_Nome} não está ativo no cadastro.");
                    }
                }

                if (string.IsNullOrWhiteSpace(myCabecalho.UF_Destino))
                    avisos.Add("Informe a UF do endereço do destinatário.");

                // Read once here for the pre-calculation checks. Negative values block, positive
                // values trigger the lookups below, and zero skips them.
                var acerto = Acerto_Devolucao;
                if (acerto.Aplicavel && acerto.Valor < 0)
                    avisos.Add("O valor a devolver não pode ser negativo.");

                if (acerto.Aplicavel && acerto.Valor > 0)
                {
                    // Payable settlements need a supplier that stands for the customer; receivable
                    // ones need a customer that stands for the supplier.
                    string titulo = acerto.A_Pagar ? "fornecedor que representa o cliente" : "cliente que representa o fornecedor";

                    // A single lookup supplies every existence and matching flag read below, by
                    // column name.
                    var consulta = _Carregar_Acerto(acerto);
                    // Chain for the counterpart: it must be informed, exist, and have the same CPF
                    // or CNPJ as the note recipient.
                    if (string.IsNullOrWhiteSpace(acerto.Espelho))
                        avisos.Add($"Há valor a devolver, mas não foi informado o {titulo}.");
                    else if (Convert.ToInt32(consulta["Espelho_Existe"]) == 0)
                        avisos.Add($"O {titulo} não foi encontrado.");
                    else if (Convert.ToInt32(consulta["Espelho_Documento_Confere"]) == 0)
                        avisos.Add($"O CPF ou CNPJ do {titulo} não confere com o do destinatário da nota.");

                    if (string.IsNullOrWhiteSpace(acerto.Plano_Contas))
                        avisos.Add("Informe o plano de contas do título de devolução.");
                    else if (Convert.ToInt32(consulta["Plano_Existe"]) == 0)
                        avisos.Add("O plano de contas do título de devolução não foi encontrado.");
                    else if (Convert.ToBoolean(consulta["Plano_Inativo"]))
                        avisos.Add("O plano de contas do título de devolução está inativo.");
                    else if (consulta["Plano_Natureza"].ToString() != (acerto.A_Pagar ? "D" : "I"))
                        avisos.Add(acerto.A_Pagar
                            ? "O plano de contas do título a pagar precisa ser de despesa."
                            : "O plano de contas do título a receber precisa ser de ingresso.");

                    if (consulta["Movimento_Emissao"].ToString() == string.Empty)
                        avisos.Add("Falta o parâmetro SELLER_CODFIN_EMISSAO (código financeiro de emissão), que o título de devolução usa.");

                    // DateTime.MinValue is treated as "due date not informed".
                    if (acerto.Vencimento == DateTime.MinValue) avisos.Add("Informe o vencimento do título de devolução.");
                    if (string.IsNullOrWhiteSpace(acerto.Descricao)) avisos.Add("Informe a descrição do título de devolução.");
                }

                // An empty item list blocks here; the loop below then adds nothing.
                if (myItens.Count == 0) avisos.Add("A nota não tem itens.");

                foreach (Item_Nota item in myItens)
                {
                    if (item.Produto == string.Empty) avisos.Add($"O item {item.Sequencia} está sem produto.");
                    if (item.Quantidade < 0) avisos.Add($"O item {item.Sequencia} ({item.Produto}) está com quantidade negativa.");
                    if (item.Unitario < 0) avisos.Add($"O item {item.Sequencia} ({item.Produto}) está com preço negativo.");

                    // Em alguns casos complementares o operador pede para deixar o preço zerado, entao
                    // isso nao bloqueia a emissao. Fica como alerta, para o backoffice ter o que
                    // conferir quando isso acontecesse por engano.
                    if (item.Quantidade == 0 || item.Unitario == 0)
                    {
                        alertas.Add($"O item {item.Sequencia} ({item.Produto}) está com {(item.Quantidade == 0 ? "quantidade" : "preço")} zerado. Isso só deve ser usado em casos de complemento.");
                    }

                    string rotulo = $"O item {item.Sequencia} ({item.Produto})";

                    // Estouro de coluna vira erro na hora do INSERT. Conferido aqui, antes
                    // de chegar nele.
                    if ((item.Descricao ?? string.Empty).Trim().Length > 240)
                        avisos.Add($"{rotulo} tem a descrição com mais de 240 caracteres.");
                    if ((item.InfAdProd_Usuario ?? string.Empty).Trim().Length > 500)
                        avisos.Add($"{rotulo} tem a informação adicional com mais de 500 caracteres.");
                    if ((item.CEST ?? string.Empty).Trim().Length > 9)
                        avisos.Add($"{rotulo} tem o CEST com mais de 9 caracteres.");
                    if ((item.Pedido_Cliente ?? string.Empty).Trim().Length > 60)
                        avisos.Add($"{rotulo} tem o pedido do cliente com mais de 60 caracteres.");
                    if ((item.Item_Pedido_Cliente ?? string.Empty).Trim().Length > 6)
                        avisos.Add($"{rotulo} tem o item do pedido do cliente com mais de 6 caracteres.");
                    // Any reason code longer than 2 characters is blocked.
                    if ((item.ICMS_Motivo_Desoneracao ?? string.Empty).Trim().Length > 2)
                        avisos.Add($"{rotulo} tem o motivo da desoneração do ICMS inválido.");

                    // FCI é GUID.
                    if ((item.Numero_FCI ?? string.Empty).Trim() != string.Empty
                        && !Guid.TryParse(item.Numero_FCI.Trim(), out _))
                        avisos.Add($"{rotulo} tem o número da FCI inválido.");

                    // The sum check runs only when every lot has a number and a positive quantity.
                    // For example, an item of 10 with lots of 6 and 5 sums to 11 and is blocked;
                    // lots summing to less than the item are accepted.
                    if (item.Lotes.Any(l => string.IsNullOrWhiteSpace(l.Lote) || l.Quantidade <= 0))
                        avisos.Add($"{rotulo} tem lote sem número ou com quantidade zerada.");
                    else if (item.Lotes.Sum(l => l.Quantidade) > item.Quantidade)
                        avisos.Add($"{rotulo} tem mais quantidade nos lotes do que no item.");

                    foreach (var di in item.Declaracoes_Importacao)
                    {
                        // Each import declaration is checked by Conferir_DI, which returns null or
                        // an exception whose message is prefixed with the item and DI number.
                        var erro = DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.Conferir_DI(di);
                        if (erro != null) avisos.Add($"{rotulo}, DI {di.Numero}: {erro.Message}");
                    }

                    foreach (var exportacao in item.Exportacoes)
                    {
                        var erro = DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.Conferir_Exportacao(exportacao);
                        if (erro != null) avisos.Add($"{rotulo}, exportação: {erro.Message}");
                    }
                }

                // Calculation is attempted only when no blocking message exists and the note is
                // not already calculated. A calculation error becomes a blocking message.
                if (avisos.Count == 0 && !Calculado)
                {
                    var erro = Calcular();
                    if (erro != null) avisos.Add($"A nota não foi calculada: {erro.Message}");
                }

                // Checks that need computed totals and per-item calculation results run only for a
                // calculated note.
                if (Calculado)
                {
                    if (myTotais.Total < 0) avisos.Add("O total da nota está negativo.");
                    else if (myTotais.Total == 0) alertas.Add("O total da nota está zerado.");

                    // A conferência das máscaras de unidade fica aqui, depois do cálculo.
                    foreach (var item in myItens.Where(i => i.Mascara != null))
                    {
                        // Runs after the calculation because the source unit comes from
                        // item.Calculo.Produto, which the calculation fills.
                        var erro = Fiscal.Mascara_Unidade.Conferir(
                            (item.Calculo.Produto.Unidade_Medida_ID ?? string.Empty).Trim(),
                            item.Mascara.Qtde_Origem,
                            (item.Mascara.Destino ?? string.Empty).Trim(),
                            item.Mascara.Qtde_Destino);
                        if (erro != null) avisos.Add($"O item {item.Sequencia} ({item.Produto}): {erro.Message}");
                    }

                    if (myDivergencias.Count > 0)
                    {
                        // Na devolução de venda as divergências são esperadas; aqui, mensagem nenhuma.
                        if (!Devolucao_Venda_ID.HasValue)
                        {
                            // Counts distinct item sequences. For example, divergences on items 1,
                            // 1 and 2 give "3 campos diferentes ... em 2 itens".
                            int itens = myDivergencias.Select(d => d.Sequencia).Distinct().Count();
                            string campos = myDivergencias.Count == 1 ? "1 campo diferente" : $"{myDivergencias.Count} campos diferentes";
                            string lugar = itens == 1 ? "1 item" : $"{itens} itens";
                            alertas.Add($"A nota tem {campos} do sugerido pelo cadastro e pelo mapa fiscal, em {lugar}.");
                        }
                    }

                    // Reads the property again and compares it with the computed total; a
                    // settlement larger than the total only warns.
                    if (Acerto_Devolucao.Aplicavel && Acerto_Devolucao.Valor > myTotais.Total)
                        alertas.Add($"O valor a devolver ({Acerto_Devolucao.Valor:N2}) é maior que o total da nota ({myTotais.Total:N2}).");

                    // A zero settlement warns only outside a sale return.
                    if (Acerto_Devolucao.Aplicavel && Acerto_Devolucao.Valor == 0 && !Devolucao_Venda_ID.HasValue)
                        alertas.Add("A nota é de devolução, mas o valor a devolver está zerado: nenhum título de devolução vai ser gerado.");

                    if (myCabecalho.Situacao == "4")
                        alertas.Add("A nota vai ser gravada como já emitida, com o número informado, sem passar pela emissão do ATMOS. Confirme que ela foi emitida por outro sistema.");

                    // Campos informados que a regra fiscal não deixou prevalecer.
                    foreach (var aviso in myDivergencias.Where(x => !x.Prevaleceu))
                        alertas.Add($"No item {aviso.Sequencia} ({aviso.Produto}), o campo \"{Nome_Campo(aviso.Campo)}\" foi informado como {aviso.Informado}, mas a nota ficou com {aviso.Final} por regra fiscal.");

                    // Billing validation may add blocking messages, so it must run before avisos
                    // is turned into restrictions.
                    _Validar_Cobranca(avisos, alertas);
                    _Alertar_Pendente_OS(alertas);
                }

                foreach (string aviso in avisos)
                {
                    // IDs run from 1 upward in the order the messages were added.
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        ID = restricoes.Count + 1,
                        Descricao = aviso,
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido
                    });
                }

                // Success means the checks ran; the caller must still inspect restricoes to know
                // whether the note can be saved.
                return null;
            }
            catch (Exception ex)
            {
                // Restrictions are filled only in the final loop, so after an exception from the
                // checks restricoes is empty while alertas may hold partial warnings.
                return ex;
            }
        }

        // Alerta quando a nota leva mais do que ainda falta emitir na ordem de serviço.
        private void _Alertar_Pendente_OS(List<string> alertas)
        {
            // Lines with a GUID service-order item are checked per item. Lines with no item but a
            // GUID service order are checked per order. A line whose item text is filled but is
            // not a GUID falls into neither group.
            List<Item_Nota> itens = myItens.Where(i => !string.IsNullOrWhiteSpace(i.Ordem_Servico_Item) &&
                Guid.TryParse(i.Ordem_Servico_Item.Trim(), out _)).ToList();
            List<Item_Nota> objetos = myItens.Where(i => string.IsNullOrWhiteSpace(i.Ordem_Servico_Item) &&
                !string.IsNullOrWhiteSpace(i.Ordem_Servico) && Guid.TryParse(i.Ordem_Servico.Trim(), out _)).ToList();
            // Without qualifying lines or an open connection, the method returns silently and adds
            // no alert.
            if ((itens.Count == 0 && objetos.Count == 0) || myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return;

            Stored_Procedure sp = new("sp_Negocios_Ordem_Servico_Nota_Pendente");
            // Each parameter is a comma-separated list of distinct trimmed IDs, and is empty when
            // that group has no lines.
            sp.Adicionar_Parametro("@osit_pkeys", SqlDbType.VarChar,
                string.Join(",", itens.Select(i => i.Ordem_Servico_Item.Trim()).Distinct()), false);
            sp.Adicionar_Parametro("@oser_objeto", SqlDbType.VarChar,
                string.Join(",", objetos.Select(i => i.Ordem_Servico.Trim()).Distinct()), false);
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.Retornar_DataSet);

            var pendente = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
            // The key is Tipo plus trimmed Chave, matching the "I" and "O" prefixes used below,
            // and is compared case-insensitively. A repeated key keeps the last row.
            foreach (DataRow r in sp.Retorno_DataSet.Tables[0].Rows) pendente[r["Tipo"].ToString() + r["Chave"].ToString().Trim()] = Convert.ToDecimal(r["Pendente"]);

            // Item de ordem e objeto de ordem conferidos, cada um, contra o seu pendente.
            foreach (var grupo in itens.GroupBy(i => "I" + i.Ordem_Servico_Item.Trim(), StringComparer.OrdinalIgnoreCase)
                .Concat(objetos.GroupBy(i => "O" + i.Ordem_Servico.Trim(), StringComparer.OrdinalIgnoreCase)))
            {
                // Groups without a pending row are skipped. For example, two lines of 3 and 4 on
                // the same order item with 5 pending give 7 > 5 and one alert, reported with the
                // first line's sequence.
                if (!pendente.TryGetValue(grupo.Key, out decimal falta)) continue;
                decimal levado = grupo.Sum(i => i.Quantidade);
                if (levado > falta)
                {
                    Item_Nota item = grupo.First();
                    alertas.Add($"O item {item.Sequencia} ({item.Produto}) passa do que falta emitir na ordem de serviço: " +
                        $"a nota leva {levado:0.####} e o pendente é {(falta < 0 ? (decimal)0 : falta):0.####}.");
                }
            }
        }

    #endregion

    #region Estruturas Auxiliares

        /// <summary>
        /// Records one entered field that differs from the suggested value. Prevaleceu is true when
        /// the final value equals the entered one, compared as ordinal strings.
        /// </summary>
        public class Divergencia
        {
            public int Sequencia { get; internal set; }
            public string Produto { get; internal set; } = string.Empty;
            public BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado Campo { get; internal set; }
            public string Sugerido { get; internal set; } = string.Empty;
            public string Informado { get; internal set; } = string.Empty;
            public string Final { get; internal set; } = string.Empty;
            public bool Prevaleceu => Final == Informado;
        }

        public class Parcela_Cobranca
        {
            public int Sequencia { get; internal set; }
            public int Dias { get; set; }
            public DateTime Vencimento { get; set; }
            public string Tipo_Pagamento { get; set; } = string.Empty;
            public decimal Valor { get; set; }

            /// <summary>
            /// MemberwiseClone makes a shallow copy; every field here is a value type or a string,
            /// so the copy shares nothing mutable.
            /// </summary>
            internal Parcela_Cobranca Copiar() => (Parcela_Cobranca)MemberwiseClone();
        }

        /// <summary>
        /// Parcelas is get-only, so callers change its contents but cannot replace the list; Avisos
        /// can be replaced only inside the assembly.
        /// </summary>
        public class Cobranca_Nota
        {
            public string Condicao { get; internal set; } = string.Empty;
            public eCobranca_Modo Modo { get; internal set; }
            public string Plano_Contas { get; set; } = string.Empty;

            public BriveVan.Negocios.Faturamento.Caixa.Lancamentos_Recebimento Recebimento { get; set; }
            public List<Parcela_Cobranca> Parcelas { get; } = new();
            public List<string> Avisos { get; internal set; } = new();
        }

        public class Tipo_Pagamento_Cobranca
        {
            public string ID { get; internal set; } = string.Empty;
            public string Nome { get; internal set; } = string.Empty;
        }

        // Campos do cabeçalho da nota, preenchidos pela tela.
        public class Cabecalho_Nota
        {
            public string Filial { get; set; } = string.Empty;
            public string Serie { get; set; } = string.Empty;
            public string Tipo_Movimento { get; set; } = string.Empty;
            public string Vendedor { get; set; } = string.Empty;
            public string Vendedor_Efetivo { get; set; } = string.Empty;
            public eDestinatario_Tipo Destinatario_Tipo { get; set; }
            public string Destinatario { get; set; } = string.Empty;
            public string UF_Destino { get; set; } = string.Empty;
            public string Pais_Destino { get; set; } = string.Empty;
            public bool Consumidor_Final { get; set; } = false;
            public bool? Indicador_Consumidor_Final { get; set; } = null;
            public bool Simples_Nacional { get; set; } = false;
            public bool Retem_ISSQN { get; set; } = false;
            public string SUFRAMA { get; set; } = string.Empty;
            public decimal Frete { get; set; } = 0;
            public decimal Seguro { get; set; } = 0;
            public decimal Despesas_Acessorias { get; set; } = 0;
            public decimal Desconto { get; set; } = 0;
            /// <summary>
            /// Defaults to "2", one of the two situations Validar accepts; "4" is the other and
            /// requires Numero.
            /// </summary>
            public string Situacao { get; set; } = "2";
            public string Numero { get; set; } = string.Empty;
            public string Almoxarifado { get; set; } = string.Empty;
            public string Almoxarifado_Remessa { get; set; } = string.Empty;
            public DateTime Emissao { get; set; } = DateTime.Today;
            /// <summary>
            /// Defaults to the Tag_ImpostoDevol option for IPI on returns.
            /// </summary>
            public Nota_Fiscal_Propria_Recalculo.eIPI_Devolucao IPI_Devolucao { get; set; } = Nota_Fiscal_Propria_Recalculo.eIPI_Devolucao.Tag_ImpostoDevol;

            /// <summary>
            /// Shallow copy; all fields are value types or strings, so the copy is independent of
            /// the original.
            /// </summary>
            internal Cabecalho_Nota Copiar() => (Cabecalho_Nota)MemberwiseClone();
        }

        public partial class Contexto_Nota
        {
            /// <summary>
            /// Every flag defaults to false, so a context that was never filled makes Validar
            /// report the filial and movement type as not found.
            /// </summary>
            public bool Filial_Existe { get; internal set; } = false;
            public bool Movimento_Existe { get; internal set; } = false;
            public bool Movimento_Inativo { get; internal set; } = false;
            public bool Movimento_Gera_Nota { get; internal set; } = false;
            public bool Movimento_Inclusao_Manual { get; internal set; } = false;
            internal bool Destinatario_Consumidor_Final = false;
            internal bool Destinatario_Simples_Nacional = false;
            internal bool Destinatario_Retem_ISSQN = false;
        }

    #endregion
    }
}
