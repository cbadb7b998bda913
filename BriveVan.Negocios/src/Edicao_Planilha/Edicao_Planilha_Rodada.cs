using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Edicao_Planilha
{
    /// <summary>
    /// One round of bulk editing over a fixed set of columns and rows. Carregar checks the setup
    /// and works out which cells are locked. Executar checks what was read back from the sheet and
    /// returns differences and errors without storing anything. Only Aceitar writes into the rows'
    /// values.
    /// </summary>
    public class Edicao_Planilha_Rodada
    {
        /// <summary>
        /// Also used when Limite_Linhas is zero or negative.
        /// </summary>
        public const int cntLimite_Linhas_Padrao = 2000;

        private readonly List<Edicao_Planilha_Coluna> myColunas;

        private readonly List<Edicao_Planilha_Linha> myLinhas;

        private readonly IEdicao_Planilha_Regras myRegras;

        /// <summary>
        /// Maps each row key to its row index and is filled by Carregar. The comparison is ordinal,
        /// so keys that differ only in case are different rows.
        /// </summary>
        private readonly Dictionary<string, int> myIndice_Chave = new Dictionary<string, int>(StringComparer.Ordinal);

        /// <summary>
        /// Maps each field to its column index and is filled by Carregar, with the same
        /// case-sensitive comparison.
        /// </summary>
        private readonly Dictionary<string, int> myIndice_Campo = new Dictionary<string, int>(StringComparer.Ordinal);

        private bool myCarregada;

        /// <summary>
        /// Lock reason per cell, indexed [row, column]. An empty string means the cell can be typed
        /// in. Executar reads it directly by position, so its shape must match the current load.
        /// </summary>
        private string[,] myMotivos = new string[0, 0];

        /// <summary>Quantidade máxima de linhas aceitas. Zero, ou menos que zero, usa o padrão.</summary>
        public int Limite_Linhas { get; set; } = cntLimite_Linhas_Padrao;

        /// <summary>
        /// Posições (linha e coluna) de células travadas que tiveram o valor alterado na planilha.
        /// Não são gravadas. Mesmo assim, são devolvidas para o aviso, porque o usuário tem que saber
        /// quando colou por cima de uma célula travada.
        /// Só vale para a última leitura validada.
        /// </summary>
        public IList<Edicao_Planilha_Posicao> Celulas_Travadas_Alteradas { get; private set; } = new List<Edicao_Planilha_Posicao>();

        /// <param name="colunas">Colunas, na ordem da planilha. Campo, tipo e lista passam aqui.</param>
        /// <param name="linhas">Linhas, na ordem em que aparecem na planilha.</param>
        /// <param name="regras">
        /// Regras da tela. Pode ser nulo, e aí vale só o que as colunas declaram: obrigatório, tamanho,
        /// mínimo e máximo.
        /// </param>
        public Edicao_Planilha_Rodada(IList<Edicao_Planilha_Coluna> colunas, IList<Edicao_Planilha_Linha> linhas, IEdicao_Planilha_Regras regras)
        {
            // The lists are copied, so adding or removing items in the caller's lists after
            // construction does not change the counts used here. The column and row objects
            // themselves are shared. A null list is kept so Carregar can report it.
            this.myColunas = colunas == null ? null : colunas.ToList();
            this.myLinhas = linhas == null ? null : linhas.ToList();
            this.myRegras = regras;
        }

        /// <summary>Colunas, na ordem em que aparecem na planilha.</summary>
        public IList<Edicao_Planilha_Coluna> Colunas
        {
            get
            {
                if (this.myColunas != null)
                {
                    return this.myColunas.AsReadOnly();
                }
                return new List<Edicao_Planilha_Coluna>().AsReadOnly();
            }
        }

        /// <summary>Linhas, na ordem em que aparecem na planilha.</summary>
        public IList<Edicao_Planilha_Linha> Linhas
        {
            get
            {
                if (this.myLinhas != null)
                {
                    return this.myLinhas.AsReadOnly();
                }
                return new List<Edicao_Planilha_Linha>().AsReadOnly();
            }
        }

        /// <summary>Verdadeiro depois que <see cref="Carregar"/> rodou sem erro.</summary>
        public bool Carregada
        {
            get { return this.myCarregada; }
        }

        /// <summary>
        /// Valida a carga da planilha: colunas, listas de opções, linhas e valores originais.
        /// Calcula também os motivos das células travadas. Em caso de erro, devolve a exceção.
        /// </summary>
        public System.Exception Carregar()
        {
            // Reset first, so a load that fails halfway leaves Carregada false and no half-filled
            // indexes. Motivo_Travada then reports every cell as outside the area.
            this.myCarregada = false;
            this.myIndice_Chave.Clear();
            this.myIndice_Campo.Clear();

            if (this.myColunas == null || this.myColunas.Count == 0)
            {
                return new ArgumentException("Edição em planilha: nenhuma coluna foi declarada.");
            }

            for (int i = 0; i < this.myColunas.Count; i++)
            {
                Edicao_Planilha_Coluna tCol = this.myColunas[i];
                // Positions in messages count from one, so the first column is "coluna 1".
                if (tCol == null || string.IsNullOrWhiteSpace(tCol.Campo))
                {
                    return new ArgumentException($"Edição em planilha: a coluna {i + 1} está sem o campo.");
                }
                // Duplicate fields are found by ordinal comparison, so "Valor" and "valor" are
                // both accepted.
                if (this.myIndice_Campo.ContainsKey(tCol.Campo))
                {
                    return new ArgumentException($"Edição em planilha: o campo {tCol.Campo} foi declarado em duas colunas.");
                }
                this.myIndice_Campo.Add(tCol.Campo, i);

                // The first column with a bad option list stops the load before any row is looked
                // at.
                System.Exception obj = _Conferir_Lista(tCol);
                if (obj != null)
                {
                    return obj;
                }
            }

            if (this.myLinhas == null)
            {
                return new ArgumentException("Edição em planilha: a lista de linhas não foi informada.");
            }
            // An empty load comes back as an informative message rather than a setup error, and so
            // does a load over the limit.
            if (this.myLinhas.Count == 0)
            {
                return new MensagemInformativa_Exception("Não há linhas para editar na planilha.");
            }
            // Example: Limite_Linhas = 0 gives 2000, and a load of 2001 rows is refused.
            int tLimite = this.Limite_Linhas > 0 ? this.Limite_Linhas : cntLimite_Linhas_Padrao;
            if (this.myLinhas.Count > tLimite)
            {
                return new MensagemInformativa_Exception($"Há {this.myLinhas.Count:N0} linhas para editar, e a edição em planilha aceita até {tLimite:N0}.");
            }

            for (int i = 0; i < this.myLinhas.Count; i++)
            {
                Edicao_Planilha_Linha tLin = this.myLinhas[i];
                if (tLin == null || string.IsNullOrWhiteSpace(tLin.Chave))
                {
                    return new ArgumentException($"Edição em planilha: a linha {i + 1} está sem a chave.");
                }
                if (this.myIndice_Chave.ContainsKey(tLin.Chave))
                {
                    return new ArgumentException("Edição em planilha: a chave " + tLin.Chave + " se repete (linha " + tLin.Nome_Exibicao + ").");
                }
                this.myIndice_Chave.Add(tLin.Chave, i);

                foreach (Edicao_Planilha_Coluna tCol in this.myColunas)
                {
                    // Original values are normalized and written back into the caller's rows, so
                    // later comparisons with what was read from the sheet use the same form. A
                    // failure on a later row leaves the earlier rows already rewritten.
                    if (!Edicao_Planilha_Conversor.Normalizar_Original(tCol, tLin.Valor(tCol.Campo), out object tNormal, out string sErro))
                    {
                        return new ArgumentException("Edição em planilha: o valor original de " + tCol.Nome_Exibicao + " na linha " + tLin.Nome_Exibicao + " não serve para o tipo da coluna. " + sErro);
                    }
                    tLin.Valores[tCol.Campo] = tNormal;
                }
            }

            // Motivos das células travadas, calculados uma vez só, na carga.
            this.myMotivos = new string[this.myLinhas.Count, this.myColunas.Count];
            for (int k = 0; k < this.myColunas.Count; k++)
            {
                Edicao_Planilha_Coluna tCol = this.myColunas[k];
                // The column's reason comes first. A column with Motivo_Travada, or one that is
                // not Editavel, locks all its cells without asking the rules, and Motivo_Travada
                // wins over the generic read-only text.
                string sMotivoColuna = string.Empty;
                if (!string.IsNullOrWhiteSpace(tCol.Motivo_Travada))
                {
                    sMotivoColuna = tCol.Motivo_Travada;
                } else if (!tCol.Editavel)
                {
                    sMotivoColuna = "A coluna " + tCol.Nome_Exibicao + " é só para conferência e não pode ser alterada.";
                }

                for (int i = 0; i < this.myLinhas.Count; i++)
                {
                    // The screen rules are asked once per cell of the remaining columns, here and
                    // never during Executar. For example, 2000 rows by 5 such columns make 10,000
                    // calls. A null reason counts as editable.
                    this.myMotivos[i, k] = sMotivoColuna.Length > 0 ? sMotivoColuna : ((this.myRegras == null) ? string.Empty : (this.myRegras.Motivo_Celula_Travada(this.myLinhas[i], tCol) ?? string.Empty));
                }
            }

            // Warnings from an earlier Executar do not survive a reload.
            this.Celulas_Travadas_Alteradas = new List<Edicao_Planilha_Posicao>();
            this.myCarregada = true;
            return null;
        }

        /// <summary>Conferência de Edicao_Planilha_Coluna.Lista, que só vale para coluna Lista.</summary>
        private static System.Exception _Conferir_Lista(Edicao_Planilha_Coluna coluna)
        {
            if (coluna.Tipo != eEdicao_Planilha_Tipo.Lista)
            {
                return null;
            }
            if (coluna.Lista == null || coluna.Lista.Count == 0)
            {
                return new ArgumentException("Edição em planilha: a coluna " + coluna.Nome_Exibicao + " é de lista e está sem opções.");
            }
            // Descriptions are compared trimmed and ignoring case, so "Sim" and " sim " count as
            // the same option. A null item counts as an option without a description.
            System.Collections.Generic.HashSet<string> tVistas = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Edicao_Planilha_Item_Lista tItem in coluna.Lista)
            {
                string sDescricao = (tItem == null) ? string.Empty : ((tItem.Descricao ?? string.Empty).Trim());
                if (sDescricao.Length == 0)
                {
                    return new ArgumentException("Edição em planilha: a coluna " + coluna.Nome_Exibicao + " tem opção sem descrição.");
                }
                if (!tVistas.Add(sDescricao))
                {
                    return new ArgumentException("Edição em planilha: a coluna " + coluna.Nome_Exibicao + " tem a opção \"" + sDescricao + "\" repetida.");
                }
            }
            return null;
        }

        /// <summary>
        /// Motivo de uma célula estar travada. Vazio quando pode ser digitada.
        /// Lê a matriz calculada em <see cref="Carregar"/>, antes da rodada.
        /// Antes da carga, ou fora da área da carga, devolve o motivo padrão.
        /// </summary>
        public string Motivo_Travada(int iLinha, int iColuna)
        {
            // Any non-empty answer makes Editavel false, so before the load every cell is locked.
            if (!this.myCarregada || iLinha < 0 || iColuna < 0 || iLinha >= this.myMotivos.GetLength(0) || iColuna >= this.myMotivos.GetLength(1))
            {
                return "Fora da área editável da planilha.";
            }
            return this.myMotivos[iLinha, iColuna] ?? string.Empty;
        }

        /// <summary>Verdadeiro quando a célula pode ser digitada.</summary>
        public bool Editavel(int iLinha, int iColuna)
        {
            return this.Motivo_Travada(iLinha, iColuna).Length == 0;
        }

        /// <summary>Linha da carga pela chave, o ID da tela. Menos um quando não existe.</summary>
        public int Indice_Linha(string sChave)
        {
            // A null key is answered with -1 here, since the dictionary does not accept a null
            // key.
            if (sChave == null || !this.myIndice_Chave.TryGetValue(sChave, out int iResultado))
            {
                return -1;
            }
            return iResultado;
        }

        /// <summary>Coluna da carga pelo campo da tela. Menos um quando não existe.</summary>
        public int Indice_Coluna(string sCampo)
        {
            if (sCampo == null || !this.myIndice_Campo.TryGetValue(sCampo, out int iResultado))
            {
                return -1;
            }
            return iResultado;
        }

        /// <summary>
        /// Valor a pôr na planilha, na célula da linha e da coluna. Convertido do original pelo tipo da coluna.
        /// </summary>
        public object Valor_Planilha(int iLinha, int iColuna)
        {
            // There is no load or bounds check. Indexes outside the load throw, and before
            // Carregar the original values are not yet normalized.
            Edicao_Planilha_Coluna tColuna = this.myColunas[iColuna];
            Edicao_Planilha_Linha tLinha = this.myLinhas[iLinha];
            return Edicao_Planilha_Conversor.Para_Planilha(tColuna, tLinha.Valor(tColuna.Campo));
        }

        /// <summary>
        /// Valores a pôr na planilha, na mesma forma de <see cref="Valor_Planilha"/>.
        /// </summary>
        public object[,] Valores_Planilha()
        {
            // Without rows or columns the result is an empty array rather than an error.
            int iLinhas = this.myLinhas == null ? 0 : this.myLinhas.Count;
            int iColunas = this.myColunas == null ? 0 : this.myColunas.Count;
            object[,] tResultado = new object[iLinhas, iColunas];
            for (int iLinha = 0; iLinha < iLinhas; iLinha++)
            {
                for (int iColuna = 0; iColuna < iColunas; iColuna++)
                {
                    tResultado[iLinha, iColuna] = this.Valor_Planilha(iLinha, iColuna);
                }
            }
            return tResultado;
        }

        /// <summary>
        /// Confere o que o usuário digitou, célula por célula.
        /// Célula travada não é validada, só avisada quando mudou. As demais passam pela conversão para o tipo da coluna,
        /// pelas regras da coluna — obrigatório, tamanho, mínimo e máximo — e, por último, pelas regras informadas na tela.
        /// Depois vêm as regras por linha e por lote.
        /// Toda rodada é feita antes de gravar qualquer coisa. Devolve diferença e erro, não grava nada.
        /// Em caso de falha fora do esperado, a rotina devolve uma exceção.
        /// </summary>
        /// <param name="brutos">
        /// Área lida da planilha, do mesmo tamanho da carga: uma linha para cada linha e uma coluna para cada coluna.
        /// </param>
        public System.Exception Executar(object[,] brutos, out IList<Edicao_Planilha_Diferenca> diferencas, out IList<Edicao_Planilha_Erro> erros)
        {
            // The out lists are set before any return, so the caller always gets lists, even when
            // an exception comes back. Whatever was gathered up to that point stays in them.
            List<Edicao_Planilha_Diferenca> tDiferencas = new List<Edicao_Planilha_Diferenca>();
            List<Edicao_Planilha_Erro> tErros = new List<Edicao_Planilha_Erro>();
            diferencas = tDiferencas;
            erros = tErros;

            // The load runs on demand. Its error is returned unchanged and nothing else is
            // checked.
            if (!this.myCarregada)
            {
                System.Exception obj0 = this.Carregar();
                if (obj0 != null)
                {
                    return obj0;
                }
            }
            // Only the exact shape is accepted: a load of 3 rows and 4 columns needs brutos sized
            // [3, 4].
            if (brutos == null || brutos.GetLength(0) != this.myLinhas.Count || brutos.GetLength(1) != this.myColunas.Count)
            {
                return new ArgumentException($"Edição em planilha: a área lida da planilha não tem o tamanho da carga ({this.myLinhas.Count} linhas e {this.myColunas.Count} colunas).");
            }

            // Travadas que tiveram o valor alterado: não são gravadas, só avisadas ao usuário.
            List<Edicao_Planilha_Posicao> tTravadas_Alteradas = new List<Edicao_Planilha_Posicao>();

            // Alterações, uma por linha, com a chave: o que as regras por linha e por lote recebem.
            List<Edicao_Planilha_Linha_Editada> tEditadas = new List<Edicao_Planilha_Linha_Editada>();
            bool bBloqueado = false;

            for (int iLinha = 0; iLinha < this.myLinhas.Count; iLinha++)
            {
                Edicao_Planilha_Linha tLinha = this.myLinhas[iLinha];
                List<Edicao_Planilha_Celula> tCelulas = new List<Edicao_Planilha_Celula>();
                bool bLinha_Bloqueada = false;

                for (int iColuna = 0; iColuna < this.myColunas.Count; iColuna++)
                {
                    Edicao_Planilha_Coluna tColuna = this.myColunas[iColuna];
                    object oValor_Original = tLinha.Valor(tColuna.Campo);
                    object oBruto = brutos[iLinha, iColuna];

                    // Locked cells are never validated and never become differences. A changed
                    // value is only recorded for the warning.
                    if (this.myMotivos[iLinha, iColuna].Length > 0)
                    {
                        if (_Mudou(tColuna, oValor_Original, oBruto))
                        {
                            tTravadas_Alteradas.Add(new Edicao_Planilha_Posicao(iLinha, iColuna));
                        }
                        continue;
                    }

                    // Only errors added from here on decide whether this cell blocks its row.
                    int iErros_Antes = tErros.Count;
                    System.Exception obj1 = _Validar_Celula(tLinha, tColuna, oValor_Original, oBruto, tErros, out Edicao_Planilha_Celula tCelula);
                    if (obj1 != null)
                    {
                        return obj1;
                    }
                    if (_Tem_Bloqueio(tErros, iErros_Antes))
                    {
                        bLinha_Bloqueada = true;
                    }
                    if (tCelula != null)
                    {
                        tCelulas.Add(tCelula);
                    }
                }

                // A row with no accepted change gets no row rule and is not passed to the batch
                // rule, but its cell errors still block the batch.
                if (tCelulas.Count == 0)
                {
                    if (bLinha_Bloqueada)
                    {
                        bBloqueado = true;
                    }
                    continue;
                }

                Edicao_Planilha_Linha_Editada tLinha_Editada = new Edicao_Planilha_Linha_Editada(tLinha, tCelulas);
                tEditadas.Add(tLinha_Editada);

                // Regra por linha, por exemplo: duas colunas juntas precisam de um preenchimento conjunto.
                if (!bLinha_Bloqueada && this.myRegras != null)
                {
                    // Row rule errors without a key get the row's key. The field is left as the
                    // rule set it.
                    int iErros_Antes = tErros.Count;
                    System.Exception obj2 = this.myRegras.Validar_Linha(tLinha_Editada, tErros);
                    if (obj2 != null)
                    {
                        return obj2;
                    }
                    _Completar(tErros, iErros_Antes, tLinha.Chave, null);
                    if (_Tem_Bloqueio(tErros, iErros_Antes))
                    {
                        bLinha_Bloqueada = true;
                    }
                }
                // A blocked row keeps the loop going so every row's errors are gathered, but the
                // batch rule will not run.
                if (bLinha_Bloqueada)
                {
                    bBloqueado = true;
                }

                // Differences are added even for a blocked row. Resultado drops all differences
                // when any blocking error exists.
                foreach (Edicao_Planilha_Celula tCelula in tCelulas)
                {
                    tDiferencas.Add(new Edicao_Planilha_Diferenca(tLinha, tCelula.Coluna, tCelula.Valor_Original, tCelula.Valor_Novo));
                }
            }

            // Regra do lote inteiro, por exemplo: soma sobre várias linhas. Não roda com erro na célula ou na linha.
            if (!bBloqueado && tEditadas.Count > 0 && this.myRegras != null)
            {
                // Batch errors without a key get an empty key.
                int iErros_Antes = tErros.Count;
                System.Exception obj3 = this.myRegras.Validar_Lote(tEditadas, tErros);
                if (obj3 != null)
                {
                    return obj3;
                }
                _Completar(tErros, iErros_Antes, null, null);
            }

            // The list is only replaced when the round reaches the end, so an earlier return keeps
            // the list from the previous round.
            this.Celulas_Travadas_Alteradas = tTravadas_Alteradas;
            return null;
        }

        /// <summary>
        /// Valida uma célula e, se houve alteração, já devolve a célula com o valor normalizado.
        /// Roda na ordem: conversão para o tipo → obrigatório, tamanho, mínimo e máximo →
        /// regra da tela (só com o tipo já normalizado, sem o texto bruto da planilha).
        /// Depois da regra da tela, os erros que ainda não tinham chave e campo recebem os do contexto.
        /// </summary>
        private System.Exception _Validar_Celula(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna, object original, object bruto, List<Edicao_Planilha_Erro> erros, out Edicao_Planilha_Celula celula)
        {
            // celula stays null on every path except a change that passed all checks.
            celula = null;
            if (!_Mudou(coluna, original, bruto))
            {
                // Igual ao que já estava. Nem entra no roteiro, e então a regra da tela nunca vê uma
                // célula que nem mudou.
                return null;
            }

            // A conversion failure gives one blocking error and skips both the declarative checks
            // and the screen rule.
            if (!Edicao_Planilha_Conversor.Para_Tipo(coluna, bruto, out object oNovo, out string sErro))
            {
                erros.Add(new Edicao_Planilha_Erro(linha.Chave, coluna.Campo, sErro, eEdicao_Planilha_Gravidade.Erro));
                return null;
            }

            // This cell gets a list of its own, so the block checks below see only its errors.
            List<Edicao_Planilha_Erro> tErros = new List<Edicao_Planilha_Erro>();
            oNovo = _Regras_Declarativas(linha, coluna, oNovo, tErros);

            // Obrigatório, tamanho, mínimo e máximo fecham a célula antes da regra da tela.
            if (_Tem_Bloqueio(tErros, 0))
            {
                erros.AddRange(tErros);
                return null;
            }

            Edicao_Planilha_Celula tCelula = new Edicao_Planilha_Celula(linha, coluna, original, oNovo);
            if (this.myRegras != null)
            {
                int iErros_Antes = tErros.Count;
                System.Exception obj = this.myRegras.Validar_Celula(tCelula, tErros);
                if (obj != null)
                {
                    return obj;
                }
                // Errors from the screen rule without a key or field get this cell's.
                _Completar(tErros, iErros_Antes, linha.Chave, coluna.Campo);
            }

            // Rede do que a normalização mudou em silêncio: o valor a gravar tem que ser igual ao digitado.
            // Lista fica de fora de propósito.
            if (!_Tem_Bloqueio(tErros, 0)
                && coluna.Tipo != eEdicao_Planilha_Tipo.Lista
                && !Edicao_Planilha_Conversor.Iguais(coluna, bruto, tCelula.Valor_Novo))
            {
                tErros.Add(new Edicao_Planilha_Erro(
                    linha.Chave,
                    coluna.Campo,
                    Edicao_Planilha_Conversor.Vazio(tCelula.Valor_Novo)
                        ? "Esta célula seria gravada vazia. Corrija o valor digitado."
                        : "Esta célula seria gravada como " + Edicao_Planilha_Conversor.Formatar(tCelula.Valor_Novo) + ". Corrija o valor digitado.",
                    eEdicao_Planilha_Gravidade.Erro));
            }

            // Warnings go along even when the cell becomes a difference.
            erros.AddRange(tErros);
            if (_Tem_Bloqueio(tErros, 0))
            {
                return null;
            }

            // Depois das regras, o valor final igual ao original não vira diferença.
            if (Edicao_Planilha_Conversor.Iguais(coluna, original, tCelula.Valor_Novo))
            {
                return null;
            }

            celula = tCelula;
            return null;
        }

        /// <summary>
        /// Roteiro declarativo da célula: obrigatório, tamanho, mínimo e máximo. Devolve o valor no formato
        /// normal, com a quebra de linha em CRLF quando a coluna é multilinha.
        /// </summary>
        private static object _Regras_Declarativas(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna, object novo, List<Edicao_Planilha_Erro> erros)
        {
            // An empty value is returned as null for every type, so an emptied cell is stored as
            // null. Obrigatorio is only checked here.
            if (Edicao_Planilha_Conversor.Vazio(novo))
            {
                if (coluna.Obrigatorio)
                {
                    erros.Add(new Edicao_Planilha_Erro(linha.Chave, coluna.Campo, "Informe " + coluna.Nome_Exibicao + ".", eEdicao_Planilha_Gravidade.Erro));
                }
                return null;
            }

            switch (coluna.Tipo)
            {
                case eEdicao_Planilha_Tipo.Texto:
                    string tTexto = (string)novo;
                    // With a forbidden line break, the length is not checked and the text comes
                    // back unchanged.
                    if (!coluna.Multilinha && (tTexto.IndexOf('\r') >= 0 || tTexto.IndexOf('\n') >= 0))
                    {
                        erros.Add(new Edicao_Planilha_Erro(linha.Chave, coluna.Campo, "Esta coluna não aceita várias linhas. Tire a quebra de linha.", eEdicao_Planilha_Gravidade.Erro));
                        return tTexto;
                    }

                    if (coluna.Multilinha)
                    {
                        // The CRLF conversion happens before the length check, so each break
                        // counts as two characters. For example, "a\nb" becomes "a\r\nb", length
                        // 4, which fails Tamanho_Maximo = 3.
                        tTexto = Edicao_Planilha_Conversor.Quebra_CRLF(tTexto);
                    }
                    // A Tamanho_Maximo of zero or less means no limit.
                    if (coluna.Tamanho_Maximo > 0 && tTexto.Length > coluna.Tamanho_Maximo)
                    {
                        erros.Add(new Edicao_Planilha_Erro(linha.Chave, coluna.Campo, $"O texto tem {tTexto.Length} caracteres, e o limite é {coluna.Tamanho_Maximo}.", eEdicao_Planilha_Gravidade.Erro));
                    }
                    // Text that ends up empty is stored as null, like an emptied cell.
                    return tTexto.Length == 0 ? null : (object)tTexto;

                case eEdicao_Planilha_Tipo.Decimal:
                case eEdicao_Planilha_Tipo.Inteiro:
                    // Inteiro and Decimal are both compared as decimal, but the value returned
                    // keeps its converted type. Minimo is checked first, so each cell gets at most
                    // one range error.
                    decimal dValor = Convert.ToDecimal(novo);
                    if (coluna.Minimo.HasValue && dValor < coluna.Minimo.Value)
                    {
                        erros.Add(new Edicao_Planilha_Erro(linha.Chave, coluna.Campo, "O valor mínimo é " + Edicao_Planilha_Conversor.Formatar(coluna.Minimo.Value) + ".", eEdicao_Planilha_Gravidade.Erro));
                    } else if (coluna.Maximo.HasValue && dValor > coluna.Maximo.Value)
                    {
                        erros.Add(new Edicao_Planilha_Erro(linha.Chave, coluna.Campo, "O valor máximo é " + Edicao_Planilha_Conversor.Formatar(coluna.Maximo.Value) + ".", eEdicao_Planilha_Gravidade.Erro));
                    }
                    return novo;
            }

            // Lista and any other type pass through unchanged.
            return novo;
        }

        /// <summary>Converte o bruto pelo tipo da coluna e confere se saiu diferente do original.</summary>
        private static bool _Mudou(Edicao_Planilha_Coluna coluna, object original, object bruto)
        {
            object oNovo;
            string sErro;
            // A value that cannot be converted counts as changed. An editable cell then reaches
            // the conversion error, and a locked one is warned.
            if (coluna.Tipo == eEdicao_Planilha_Tipo.Decimal)
            {
                if (!Edicao_Planilha_Conversor.Para_Decimal(bruto, -1, out decimal? dObj, out sErro))
                {
                    return true;
                }
                oNovo = dObj;
            }
            else if (!Edicao_Planilha_Conversor.Para_Tipo(coluna, bruto, out oNovo, out sErro))
            {
                return true;
            }
            return !Edicao_Planilha_Conversor.Iguais(coluna, original, oNovo);
        }

        /// <summary>Completa o contexto dos erros gerados a partir do índice informado.</summary>
        private static void _Completar(List<Edicao_Planilha_Erro> erros, int iDesde, string sChave, string sCampo)
        {
            // Null entries are removed as they are found, so the index steps back after each
            // removal. A key or field the rule already set is kept. The key becomes empty when
            // none is given, and the field is filled only when one is given.
            for (int i = iDesde; i < erros.Count; i++)
            {
                if (erros[i] == null)
                {
                    erros.RemoveAt(i);
                    i--;
                    continue;
                }
                if (string.IsNullOrEmpty(erros[i].Chave))
                {
                    erros[i].Chave = sChave ?? string.Empty;
                }
                if (string.IsNullOrEmpty(erros[i].Campo) && sCampo != null)
                {
                    erros[i].Campo = sCampo;
                }
            }
        }

        /// <summary>Confere se o intervalo informado possui erro de gravidade Erro.</summary>
        private static bool _Tem_Bloqueio(List<Edicao_Planilha_Erro> erros, int iDesde)
        {
            // Null entries are skipped, and only errors whose Bloqueia is true count.
            for (int i = iDesde; i < erros.Count; i++)
            {
                if (erros[i] != null && erros[i].Bloqueia)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resultado da rodada. Aprovado quando não há erro de gravidade Erro.
        /// As diferenças só entram no resultado aprovado; os erros que não bloqueiam vão junto como avisos.
        /// </summary>
        public static Edicao_Planilha_Resultado Resultado(IList<Edicao_Planilha_Diferenca> diferencas, IList<Edicao_Planilha_Erro> erros)
        {
            // A null list counts as no errors, so the result is approved.
            IList<Edicao_Planilha_Erro> tErros = erros ?? new List<Edicao_Planilha_Erro>();
            // Blocked results carry no differences at all, while non-blocking errors are returned
            // as warnings either way. Blocking errors are not part of the result.
            bool bIncluido = !tErros.Any(e => e != null && e.Bloqueia);
            return new Edicao_Planilha_Resultado(
                bIncluido,
                bIncluido ? diferencas : null,
                tErros.Where(e => e != null && !e.Bloqueia).ToList());
        }

        /// <summary>
        /// Grava, sobre os dados carregados, os valores que o usuário aceitou.
        /// Diferença de linha ou campo fora da carga é ignorada.
        /// </summary>
        public void Aceitar(IEnumerable<Edicao_Planilha_Diferenca> aceitas)
        {
            if (aceitas == null)
            {
                return;
            }
            foreach (Edicao_Planilha_Diferenca tDiferenca in aceitas)
            {
                // Only differences whose key and field are in the load are applied, in the order
                // given, so a repeated cell keeps the last value. The value goes into the
                // difference's own row object and is not checked again here.
                if (tDiferenca == null || this.Indice_Linha(tDiferenca.Chave) < 0 || this.Indice_Coluna(tDiferenca.Campo) < 0)
                {
                    continue;
                }
                tDiferenca.Linha.Valores[tDiferenca.Campo] = tDiferenca.Valor_Novo;
            }
        }
    }
}
