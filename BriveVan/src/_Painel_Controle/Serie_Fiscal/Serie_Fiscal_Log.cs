/*
 * Records the log of fiscal series by comparing the series row read before an operation with the
 * row read after it. Carregar reads one row by seri_pkey and returns null when the series no
 * longer exists. Registrar takes the two rows and works out the case from which one is null: both
 * present means a change, only the after row means creation, only the before row means deletion.
 * Column labels come from dicCampos, matched case-insensitively; the pair's Key names the detail
 * and the Value goes into the event text, and unlisted columns use their own name for both. _Igual
 * and _Texto decide what counts as changed and how it is shown, and the result goes to
 * Util.Seguranca.Registrar_Evento.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CALTARIX;
using BriveVan.Objetos.Eventos;

namespace BriveVan._Painel_Controle.Serie_Fiscal
{
    /// <summary>
    /// Dados da série fiscal, lidos antes e depois de cada alteração. Base
    /// do log das séries fiscais. Chave só no cabeçalho (seri_pkey).
    /// </summary>
    internal static class Serie_Fiscal_Log
    {
        // Colunas da série, com o rótulo de cada uma no log.
        private static readonly Dictionary<string, KeyValuePair<string, string>> dicCampos =
            new Dictionary<string, KeyValuePair<string, string>>(StringComparer.OrdinalIgnoreCase)
        {
            { "seri_pkey",              new KeyValuePair<string, string>("Chave", "Chave") },
            { "seri_name",              new KeyValuePair<string, string>("Nome_Interno", "Nome interno") },
            { "seri_inativo",           new KeyValuePair<string, string>("Inativa", "Inativa") },
            { "seri_default",           new KeyValuePair<string, string>("Serie_Padrao", "Série padrão") },

            { "seri_serie",             new KeyValuePair<string, string>("Numero_da_Serie", "Número da série") },
            { "seri_modelo",            new KeyValuePair<string, string>("Modelo", "Modelo") },
            { "seri_filial",            new KeyValuePair<string, string>("Filial", "Filial") },
            { "seri_ecf",               new KeyValuePair<string, string>("Cupom_Fiscal_ECF", "Cupom fiscal (ECF)") },
            { "seri_orientacao_danfe",  new KeyValuePair<string, string>("Orientacao_DANFE", "Orientação do DANFE") },
            { "seri_padrao_nfse",       new KeyValuePair<string, string>("Padrao_NFSe", "Padrão da NFS-e") },
            { "seri_url_nfse",          new KeyValuePair<string, string>("URL_NFSe", "URL da NFS-e") },
            { "seri_danfse_logo",       new KeyValuePair<string, string>("Logo_DANFSe", "Logo do DANFSe") },
            { "seri_logo",              new KeyValuePair<string, string>("Logo_da_Serie", "Logo da série") },

            { "seri_cash_mofi_fkey",    new KeyValuePair<string, string>("Movimento_Caixa", "Movimento financeiro do caixa") },
            { "seri_show_print",        new KeyValuePair<string, string>("Tela_de_Numero", "Tela de confirmação do número") },
            { "seri_print_auto",        new KeyValuePair<string, string>("Impressao_Automatica", "Impressão automática") },
            { "seri_print_selo_number", new KeyValuePair<string, string>("Numero_do_Pedido", "Número do pedido na nota") },
            { "seri_rpt",               new KeyValuePair<string, string>("Relatorio", "Relatório da impressão") },

            { "seri_emcon_id",          new KeyValuePair<string, string>("Conta_Email", "Conta de e-mail") },
            { "seri_emtpl_id",          new KeyValuePair<string, string>("Template_Email", "Template de e-mail") },
            { "seri_email_cc",          new KeyValuePair<string, string>("Copia_Email", "Cópia do e-mail (CC)") },
            { "seri_email_cco",         new KeyValuePair<string, string>("Copia_Oculta_Email", "Cópia oculta do e-mail (CCO)") },
            { "seri_send_xml",          new KeyValuePair<string, string>("Anexar_XML", "Anexar XML") },
            { "seri_send_pdf",          new KeyValuePair<string, string>("Anexar_PDF", "Anexar PDF") },
            { "seri_print_boleto",      new KeyValuePair<string, string>("Boletos_na_Impressao", "Boletos na impressão") },
            { "seri_send_boleto",       new KeyValuePair<string, string>("Boletos_no_Email", "Boletos no e-mail") },
            { "seri_print_vias",        new KeyValuePair<string, string>("Vias_na_Impressao", "Vias na impressão") }
        };

        /// <summary>
        /// Linha da série. Null se a série não existe mais.
        /// </summary>
        internal static DataRow Carregar(ConexaoSqlClient objConexao, string sSeri_Pkey)
        {
            // A null key is searched as an empty string, and each single quote is doubled so the
            // key stays inside the quoted SQL literal.
            DataSet ds = objConexao.Carregar_DataSet(
                "SELECT * FROM Fiscal_Series WHERE seri_pkey = '" + (sSeri_Pkey ?? string.Empty).Replace("'", "''") + "'");

            // Only the first matching row is returned. With no match the result is null, which
            // Registrar takes as the missing side.
            return ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0];
        }

        /// <summary>
        /// Registra o evento do que mudou. Com as duas linhas preenchidas é alteração
        /// e registra só o que mudou entre antes e depois. drDepois nulo é exclusão;
        /// drAntes nulo, criação.
        /// Alteração em que nada muda de verdade não gera log nenhum.
        /// </summary>
        internal static void Registrar(ConexaoSqlClient objConexao,
                                       eEventos Evento,
                                       string sFonte,
                                       string sSeri_Pkey,
                                       DataRow drAntes,
                                       DataRow drDepois)
        {
            // The after row is preferred, so on creation and change the column list and seri_name
            // come from it, and on deletion from the before row. With both rows null nothing is
            // logged.
            DataRow drRef = drDepois ?? drAntes;
            if (drRef == null) return;

            bool bAlterado = drAntes != null && drDepois != null;

            List<KeyValuePair<string, string>> listaDetalhes = new List<KeyValuePair<string, string>>();
            List<string> listaCampos = new List<string>();

            // Only the columns of drRef are walked; a column present only in the other row is
            // never compared.
            foreach (DataColumn dcColuna in drRef.Table.Columns)
            {
                // Coluna que pode faltar numa das linhas
                string sNome = dcColuna.ColumnName;

                // A column missing from one row reads as DBNull, which _Igual and _Texto treat as
                // empty.
                object oAntes = drAntes != null && drAntes.Table.Columns.Contains(sNome) ? drAntes[sNome] : DBNull.Value;
                object oDepois = drDepois != null && drDepois.Table.Columns.Contains(sNome) ? drDepois[sNome] : DBNull.Value;

                KeyValuePair<string, string> kvpCampo;
                if (!dicCampos.TryGetValue(sNome, out kvpCampo))
                    kvpCampo = new KeyValuePair<string, string>(sNome, sNome);

                if (bAlterado)
                {
                    // The check has two steps: raw values first, then displayed text. If two
                    // different logos have the same length, both show "imagem de 2048 bytes", so
                    // the change is skipped. DBNull against "" is not equal raw, but both show
                    // "(vazio)", so that pair is skipped too.
                    if (_Igual(oAntes, oDepois)) continue;

                    string sTextoAntes = _Texto(sNome, oAntes);
                    string sTextoDepois = _Texto(sNome, oDepois);

                    // Campo cujo texto exibido não muda não conta.
                    if (sTextoAntes == sTextoDepois) continue;

                    // If seri_inativo goes from true to false, the detail is ("Inativa", "Sim →
                    // Não"), and "Inativa" is added to the list of changed fields.
                    listaDetalhes.Add(new KeyValuePair<string, string>(kvpCampo.Key, sTextoAntes + " → " + sTextoDepois));
                    listaCampos.Add(kvpCampo.Value);
                }
                else
                {
                    // On creation or deletion every column of drRef is logged with the value from
                    // the side that exists, including empty ones.
                    object oLado = drDepois != null ? oDepois : oAntes;
                    listaDetalhes.Add(new KeyValuePair<string, string>(kvpCampo.Key, _Texto(sNome, oLado)));
                }
            }

            // A change in which no field survives both filters returns here, so no event is
            // recorded.
            if (bAlterado && listaDetalhes.Count == 0) return;

            string sEvento;
            // For example, "Campos alterados: Inativa, Série padrão", with labels in column order.
            if (bAlterado)
                sEvento = "Campos alterados: " + string.Join(", ", listaCampos);
            else if (drDepois != null)
                sEvento = "Série criada";
            else
                sEvento = "Série excluída";

            // Detalhe = chave + nome, cortado em 30 caracteres.
            string sDetalhe = (sSeri_Pkey ?? string.Empty).Trim() + " - " + drRef["seri_name"].ToString().Trim();
            // With key "12" and a 27-character name, the text "12 - " plus the name is 32
            // characters long, so its last two characters are dropped. The name is read from
            // drRef, so on a change it is the new name.
            if (sDetalhe.Length > 30) sDetalhe = sDetalhe.Substring(0, 30);

            // The trimmed key is passed separately from the cut detail, so the full key is still
            // recorded.
            Util.Seguranca.Registrar_Evento(objConexao,
                                            Evento,
                                            sFonte,
                                            sDetalhe,
                                            (sSeri_Pkey ?? string.Empty).Trim(),
                                            sEvento,
                                            null,
                                            listaDetalhes.ToArray());
        }

        // Null e DBNull contam como vazio.
        private static bool _Igual(object oAntes, object oDepois)
        {
            // When either side is empty, the two are equal only if both are empty. An empty string
            // is not counted as empty here.
            bool bAnteVazio = oAntes == null || oAntes == DBNull.Value;
            bool bDepoisVazio = oDepois == null || oDepois == DBNull.Value;
            if (bAnteVazio || bDepoisVazio)
                return bAnteVazio == bDepoisVazio;

            // ToString() de um byte[] só diz o nome do tipo, então a imagem é
            // comparada byte a byte.
            byte[] binAntes = oAntes as byte[];
            byte[] binDepois = oDepois as byte[];
            // If only one side is a byte[], the values count as different.
            if (binAntes != null || binDepois != null)
                return binAntes != null && binDepois != null && binAntes.SequenceEqual(binDepois);

            // Comparison is ordinal after Trim, so "ABC" and "abc" differ but "5" and "5 " match.
            return string.Equals(oAntes.ToString().Trim(), oDepois.ToString().Trim(), StringComparison.Ordinal);
        }

        // Flags mostram Sim e Não, e as opções de impressão e de envio do boleto mostram
        // o que elas fazem de verdade, não só o número que está gravado.
        private static string _Texto(string sColuna, object oValor)
        {
            // Checks run in order: null or DBNull, then byte[], then bool, then the trimmed text
            // with its per-column meanings.
            if (oValor == null || oValor == DBNull.Value) return "(vazio)";

            // A imagem só registra o tamanho.
            byte[] binImagem = oValor as byte[];
            if (binImagem != null) return string.Format("imagem de {0} bytes", binImagem.Length);

            // bool values are turned into Sim or Não before the column-specific lists are checked,
            // so those lists only ever see non-bool values.
            if (oValor is bool) return ((bool)oValor) ? "Sim" : "Não";

            string sTexto = oValor.ToString().Trim();
            if (sTexto == string.Empty) return "(vazio)";

            // Column names are matched case-insensitively, as in dicCampos. A code outside the
            // list falls through and is shown unchanged, so "5" stays "5".
            if (sColuna.Equals("seri_print_boleto", StringComparison.OrdinalIgnoreCase))
            {
                switch (sTexto)
                {
                    case "0": return "0 - Somente o documento";
                    case "1": return "1 - Documento e boletos num PDF só";
                    case "2": return "2 - Documento e boletos separados";
                }
            }
            else if (sColuna.Equals("seri_send_boleto", StringComparison.OrdinalIgnoreCase))
            {
                switch (sTexto)
                {
                    case "0": return "0 - Sem boletos";
                    case "1": return "1 - Boletos num PDF à parte";
                    case "2": return "2 - Documento e boletos num PDF só";
                    case "3": return "3 - Cada boleto num PDF";
                }
            }
            else if (sColuna.Equals("seri_danfse_logo", StringComparison.OrdinalIgnoreCase))
            {
                // Valor fora da lista sai como veio.
                switch (sTexto)
                {
                    case "1": return "1 - Logo próprio";
                    case "2": return "2 - Logo do governo";
                    case "3": return "3 - Os dois logos";
                }
            }

            return sTexto;
        }
    }
}
