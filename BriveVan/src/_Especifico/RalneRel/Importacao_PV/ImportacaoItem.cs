/*
 * Builds one import line item from a spreadsheet row during import validation. The constructor
 * walks the row's fields in order and binds each one by matching its name to a property name,
 * ignoring case. A code field is looked up through a stored procedure, which fills in the product
 * key, code, description, unit and average cost. The quantity and price fields are parsed by
 * `Pegar_Valor`. Errors are written back into the row's `Sucesso` and `Mensagem_Erro` and stop the
 * scan. `Custo_Planilha` is derived from the euro price, while `Tipo_Custo` starts as `Planilha`.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXImportador;
using System.Globalization;
using System.Diagnostics;

namespace BriveVan._Especifico.RalneRel.Importacao_PV
{
    public class ImportacaoItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal bcb = 0;
        public decimal Quantidade { get => this.bcb; set => this.bcb = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal bcc = 0;
        public decimal Unitario_Euro { get => this.bcc; set => this.bcc = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal bcd = 0;
        public decimal PTAX { get => this.bcd; set => this.bcd = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal bce = 0;
        public decimal Fator_K { get => this.bce; set => this.bce = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal bcf = 0;
        public decimal Margem { get => this.bcf; set => this.bcf = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal bcg = 0;
        public decimal Custo_Medio { get => this.bcg; set => this.bcg = value; }
        /// <summary>
        /// For example, `Unitario_Euro` 2.5 × `PTAX` 5.4321 × `Fator_K` 1.1 = 14.938275, which
        /// rounds to 14.94. Midpoints round away from zero.
        /// </summary>
        public decimal Custo_Planilha { get { return Math.Round((this.Unitario_Euro * this.PTAX * this.Fator_K), 2, MidpointRounding.AwayFromZero); } }
        public ImportacaoItem.eTipoCusto Tipo_Custo { get; set; } = ImportacaoItem.eTipoCusto.Planilha;

        public string Prod_Pkey { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;

        public enum eTipoCusto
        {
            Planilha = 0,
            Sistema = 1
        }

        /// <summary>
        /// Field names are compared with `nameof` of the properties, so renaming a property changes
        /// which spreadsheet column binds to it.
        /// </summary>
        public ImportacaoItem(ConexaoSqlClient objConexao, CALTARIXImportador.EDI_Validar_EventArgs row)
        {
            bool isValid = true;
            int countColunasPreenchidas = 0;
            foreach (CALTARIXImportador.EDI_Dado col in row.Linha.Registro)
            {
                string erro = string.Empty;

                //Válida se o código existe na tabela de Produtos
                if (col.Fieldname.ToUpper() == nameof(this.Codigo).ToUpper())
                {
                    Stored_Procedure stp = new Stored_Procedure("sp_RALNEREL_Importacao_PV_ImportacaoItem");
                    // Only the first entry of `XLXS_Valor` is used, trimmed.
                    stp.Adicionar_Parametro("@codigo", System.Data.SqlDbType.VarChar, col.XLXS_Valor[0].Trim(), false);
                    objConexao.Carregar_Stored_Procedure(stp);
                    if (stp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        // When the product is found, `Codigo` is replaced by the database's
                        // `prod_bar__code` rather than the typed value.
                        Prod_Pkey = stp.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
                        this.Codigo = stp.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString();
                        this.Descricao = stp.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString();
                        this.UN = stp.Retorno_DataSet.Tables[0].Rows[0]["prod_unit"].ToString();
                        this.Custo_Medio = Convert.ToDecimal(stp.Retorno_DataSet.Tables[0].Rows[0]["custo_medio"]);
                    }
                    else
                    {
                        // The position is the column letter followed by `Numero + 1`. For example,
                        // column "B" with `Numero` 4 gives "Linha B5".
                        erro = $"Linha {col.XLXS_Coluna}{row.Linha.Numero + 1}: Produto '{col.XLXS_Valor[0]}' não encontrado.";
                    }
                    if (erro != string.Empty)
                    {
                        isValid = false;
                        row.Sucesso = false;
                        row.Mensagem_Erro = erro;
                        // Stops at the first unknown product. Because `isValid` is false, the
                        // empty-row check below is skipped and this message is kept.
                        break;
                    }
                }
                else if (col.Fieldname.ToUpper() == nameof(this.Quantidade).ToUpper() || col.Fieldname.ToUpper() == nameof(this.Unitario_Euro).ToUpper() || col.Fieldname.ToUpper() == nameof(this.PTAX).ToUpper() || col.Fieldname.ToUpper() == nameof(this.Fator_K).ToUpper() || col.Fieldname.ToUpper() == nameof(this.Margem).ToUpper())
                {
                    // `Pegar_Valor` has already written `Sucesso` and the message to the row, so
                    // on failure the loop only needs to stop.
                    if (Pegar_Valor(row, col, out decimal valor, out erro))
                    {
                        if (col.Fieldname.ToUpper() == nameof(this.Quantidade).ToUpper())
                            this.Quantidade = valor;
                        else if (col.Fieldname.ToUpper() == nameof(this.Unitario_Euro).ToUpper())
                            this.Unitario_Euro = valor;
                        else if (col.Fieldname.ToUpper() == nameof(this.PTAX).ToUpper())
                            this.PTAX = valor;
                        else if (col.Fieldname.ToUpper() == nameof(this.Fator_K).ToUpper())
                            this.Fator_K = valor;
                        else if (col.Fieldname.ToUpper() == nameof(this.Margem).ToUpper())
                            this.Margem = valor;
                    }
                    else
                    {
                        break;
                    }
                }
                // Every field that is not broken out of is counted, whatever its name. The count
                // stays zero only when the record has no fields or its first field fails parsing.
                // In that second case, the check below replaces the parse message.
                countColunasPreenchidas += 1;
            }
            if (isValid)
            {
                if (countColunasPreenchidas == 0)
                {
                    row.Sucesso = false;
                    row.Mensagem_Erro = $"Linha {row.Linha.Numero + 1}: Nenhum campo foi preenchido para atualização. Ao menos um campo precisa estar preenchido para o registro ser válido.";
                }
            }
        }

        /// <summary>
        /// On success, this sets `Sucesso` to true and clears `Mensagem_Erro`, so a later good
        /// field overwrites what earlier code wrote to the row.
        /// </summary>
        private bool Pegar_Valor(CALTARIXImportador.EDI_Validar_EventArgs row, CALTARIXImportador.EDI_Dado col, out decimal dValor, out string sErro)
        {
            bool bOK = true;
            dValor = 0;
            sErro = string.Empty;

            string sValor = col.XLXS_Valor[0].Trim();
            if (!sValor.IsNullOrWhiteSpace())
            {
                // `AllowDecimalPoint` alone rejects signs and group separators. With a pt-BR
                // current culture, "1,5" parses as 1.5, while "1.500,00" and "-3" fail.
                if (!decimal.TryParse(sValor, System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out dValor))
                {
                    sErro = $"Linha {col.XLXS_Coluna}{row.Linha.Numero + 1}: Campo '{col.Fieldname}' deve ser numérico.";
                    bOK = false;
                }
            }
            else
            {
                // An empty or whitespace-only cell counts as an error, not as zero.
                sErro = $"Linha {col.XLXS_Coluna}{row.Linha.Numero + 1}: Campo '{col.Fieldname}' não pode estar vazio.";
                bOK = false;
            }

            row.Sucesso = bOK;
            row.Mensagem_Erro = sErro;
            return bOK;
        }
    }
}
