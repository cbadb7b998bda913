/*
 * Reads a Banco do Brasil CNAB 240 remittance file into a Leitura, one Linha per payment, taken
 * from segment A with the payee's CPF or CNPJ from the segment B that follows it. Ler checks the
 * file header, then walks every record in order, tracking the open lot in a Lote. The Lote counts
 * the lot's records, sums its values and remembers the last segment A so a B can attach to it.
 * Each lot trailer and the file trailer are compared with what was counted. Any structural
 * mismatch sets Erro and stops reading, while oddities the reader tolerates only add warnings.
 * Segment A records with shifted fields are still read, by locating the currency code and moving
 * the date and value positions by the same amount.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using static BriveVan.Negocios.Integracao.Folha_Pagamento.Folha_Pagamento_Importacao;

namespace BriveVan.Negocios.Integracao.Folha_Pagamento
{
    //CNAB 240 do Banco do Brasil, posições no que o banco manda no arquivo.
    //Remessa de crédito: serviço 30 = pagamento de salários.
    public class Leitor_CNAB240_BB : Leitor_Folha_Pagamento
    {
        #region Constantes

        /// <summary>
        /// Every record should be this long; all positions used below are 1-based, as _Campo takes
        /// them.
        /// </summary>
        private const int cntTamanho_Registro = 240;
        private const string cntBanco = "001";
        private const string cntServico_Salario = "30";

        //A moeda tem que estar nesta posição; quando não está, data e valor
        //se leem pela posição em que a moeda foi achada.
        private const int cntPosicao_Moeda = 102;
        private const string cntMoeda = "BRL";

        //Maior diferença de posição aceita ao procurar a moeda.
        private const int cntDeslocamento_Maximo = 5;

        #endregion

        #region Propriedades

        public override eFormato Formato { get { return eFormato.Texto; } }
        
        public override string Filtro_Arquivo
        {
            get { return "Arquivos de remessa (*.txt;*.rem)|*.txt;*.rem|Todos os arquivos (*.*)|*.*"; }
        }

        #endregion

        #region Metodos

        public override Folha_Pagamento_Importacao.Leitura Ler(string sCaminho)
        {
            Folha_Pagamento_Importacao.Leitura objLeitura = new Folha_Pagamento_Importacao.Leitura();

            //Latin-1 para os acentos virarem o mesmo byte que o arquivo tem.
            List<string> lLinhas = File.ReadAllLines(sCaminho, Encoding.GetEncoding(28591))
                .Select(s => s.TrimEnd('\r', '\n')).ToList();

            // Trailing blank lines are dropped so an empty last line is neither a record nor
            // counted by the file trailer check.
            while (lLinhas.Count > 0 && lLinhas[lLinhas.Count - 1].Trim() == string.Empty)
            {
                lLinhas.RemoveAt(lLinhas.Count - 1);
            }

            // A file needs at least header and trailer, hence two lines. The header must reach
            // position 143 so the remittance or return flag can be read.
            if (lLinhas.Count < 2 || lLinhas[0].Length < 143 || _Campo(lLinhas[0], 8, 1) != "0")
            {
                objLeitura.Erro = "O arquivo não é uma remessa CNAB 240: a primeira linha não é o cabeçalho do arquivo.";
                return objLeitura;
            }

            string sArquivo = lLinhas[0];

            if (_Campo(sArquivo, 1, 3) != cntBanco)
            {
                objLeitura.Erro = "O arquivo é do banco " + _Campo(sArquivo, 1, 3)
                    + ", não do Banco do Brasil (001). Escolha o layout do banco do arquivo.";
                return objLeitura;
            }

            // Position 143 holding 2 marks a return file.
            if (_Campo(sArquivo, 143, 1) == "2")
            {
                objLeitura.Erro = "O arquivo é de retorno do banco, não de remessa. Use o arquivo de remessa que o escritório gerou.";
                return objLeitura;
            }

            // The company document has 14 positions. With inscription type 1, only the last 11
            // digits are kept, as is done for payee CPFs in segment B.
            objLeitura.Empresa_Documento = Digitos(_Campo(sArquivo, 19, 14));

            //Tipo de inscrição 1 = CPF, sempre guardado com 14 posições.
            if (_Campo(sArquivo, 18, 1) == "1" && objLeitura.Empresa_Documento.Length > 11)
            {
                objLeitura.Empresa_Documento = objLeitura.Empresa_Documento.Substring(objLeitura.Empresa_Documento.Length - 11);
            }

            objLeitura.Banco = cntBanco;
            objLeitura.Agencia = Digitos_Sem_Zeros(_Campo(sArquivo, 53, 5) + _Campo(sArquivo, 58, 1));
            objLeitura.Conta = Digitos_Sem_Zeros(_Campo(sArquivo, 59, 12) + _Campo(sArquivo, 71, 1));
            // Conta_Pagadora is the readable form: bank, agency with its check digit, then account
            // with leading zeros dropped and its check digit.
            objLeitura.Conta_Pagadora = string.Format("001 {0}-{1} {2}-{3}", _Campo(sArquivo, 53, 5), _Campo(sArquivo, 58, 1),
                _Campo(sArquivo, 59, 12).TrimStart('0'), _Campo(sArquivo, 71, 1));

            Lote objLote = null;
            int iLotes = 0;
            bool bTrailer_Arquivo = false;

            // The loop starts at the header again; the case for type 0 accepts it only at index 0.
            for (int i = 0; i < lLinhas.Count; i++)
            {
                string sRegistro = lLinhas[i];
                int iLinha = i + 1;

                // Segment A records skip this generic length warning; _Ler_Segmento_A puts its own
                // warning on the line when it has to shift fields.
                if (sRegistro.Length != cntTamanho_Registro && _Campo(sRegistro, 14, 1) != "A")
                {
                    objLeitura.Avisos.Add(string.Format(
                        "Linha {0}: tem {1} posições, o layout pede {2}.", iLinha, sRegistro.Length, cntTamanho_Registro));
                }

                // Position 8 is the record type: 0 file header, 1 lot header, 3 payment detail, 5
                // lot trailer, 9 file trailer; anything else rejects the file.
                string sTipo = _Campo(sRegistro, 8, 1);

                switch (sTipo)
                {
                    case "0":
                        if (i > 0)
                        {
                            objLeitura.Erro = string.Format(
                                "Linha {0}: cabeçalho de arquivo no meio do arquivo. Podem ser dois arquivos colados.", iLinha);
                            return objLeitura;
                        }
                        break;

                    case "1":
                        // A lot header while another lot is open means the previous lot never got
                        // its trailer.
                        if (objLote != null)
                        {
                            objLeitura.Erro = string.Format(
                                "Linha {0}: o lote {1} não tem trailer antes do lote seguinte.", iLinha, objLote.Numero);
                            return objLeitura;
                        }

                        string sServico = _Campo(sRegistro, 10, 2);

                        //De qualquer serviço, o escritório decide no preview; aqui segue lendo.
                        if (sServico != cntServico_Salario)
                        {
                            objLeitura.Avisos.Add(string.Format(
                                "Linha {0}: o lote {1} é do serviço {2}, não de pagamento de salário (30). "
                                + "As linhas entram, confira antes de gerar.", iLinha,
                                _Campo(sRegistro, 4, 4), sServico));
                        }

                        // Registros starts at 1 to count this lot header, and details and the
                        // trailer add to it. Example: header, A, B and trailer give 4, which the
                        // lot trailer must state.
                        objLote = new Lote { Numero = _Campo(sRegistro, 4, 4), Registros = 1 };
                        iLotes++;
                        break;

                    case "3":
                        if (objLote == null)
                        {
                            objLeitura.Erro = string.Format("Linha {0}: pagamento fora de lote.", iLinha);
                            return objLeitura;
                        }

                        // Every detail counts, whatever its segment, including excluded payments
                        // and unread segments.
                        objLote.Registros++;

                        string sSegmento = _Campo(sRegistro, 14, 1);

                        if (sSegmento == "A")
                        {
                            Linha objLinha;
                            string sErro = _Ler_Segmento_A(sRegistro, iLinha, objLote.Numero, objLeitura, out objLinha);

                            if (sErro != string.Empty)
                            {
                                objLeitura.Erro = sErro;
                                return objLeitura;
                            }

                            // Added before the exclusion check, so the lot sum compared with the
                            // trailer includes excluded payments.
                            objLote.Soma += objLinha.Valor;

                            //Exclusão de pagamento: o segmento B não a traz.
                            if (_Campo(sRegistro, 15, 1) == "9")
                            {
                                objLeitura.Avisos.Add(string.Format(
                                    "Linha {0} ({1}): é exclusão de pagamento e fica de fora.", iLinha, objLinha.Nome));
                                // Clearing Ultima_A makes the B after an exclusion an orphan, so
                                // its document attaches to nothing.
                                objLote.Ultima_A = null;
                                continue;
                            }

                            objLeitura.Linhas.Add(objLinha);
                            objLote.Ultima_A = objLinha;
                        }
                        else if (sSegmento == "B")
                        {
                            string sErro = _Ler_Segmento_B(sRegistro, iLinha, objLote.Ultima_A);

                            if (sErro != string.Empty)
                            {
                                objLeitura.Erro = sErro;
                                return objLeitura;
                            }

                            // Cleared after use so a second B in a row is treated as an orphan and
                            // cannot overwrite the document.
                            objLote.Ultima_A = null;
                        }
                        else
                        {
                            objLeitura.Avisos.Add(string.Format(
                                "Linha {0}: segmento {1} não é lido por este layout e fica de fora.", iLinha, sSegmento));
                        }
                        break;

                    case "5":
                        if (objLote == null)
                        {
                            objLeitura.Erro = string.Format("Linha {0}: trailer de lote sem o cabeçalho do lote.", iLinha);
                            return objLeitura;
                        }

                        objLote.Registros++;

                        string sErroLote = _Conferir_Trailer_Lote(sRegistro, iLinha, objLote);

                        if (sErroLote != string.Empty)
                        {
                            objLeitura.Erro = sErroLote;
                            return objLeitura;
                        }

                        // Closing the lot lets the next lot header or the file trailer pass their
                        // open-lot checks.
                        objLote = null;
                        break;

                    case "9":
                        if (objLote != null)
                        {
                            objLeitura.Erro = string.Format(
                                "Linha {0}: o lote {1} não tem trailer.", iLinha, objLote.Numero);
                            return objLeitura;
                        }

                        if (!int.TryParse(_Campo(sRegistro, 18, 6), out int iTrailer_Lotes) ||
                            !int.TryParse(_Campo(sRegistro, 24, 6), out int iTrailer_Registros))
                        {
                            objLeitura.Erro = string.Format(
                                "Linha {0}: o trailer do arquivo não traz a quantidade de lotes e de registros.", iLinha);
                            return objLeitura;
                        }

                        // The stated record count is compared with every line in the file, header
                        // and trailer included, after trailing blanks were removed. Example: a
                        // file header, one lot of header, A, B and trailer, and the file trailer
                        // must state 1 lot and 6 records.
                        if (iTrailer_Lotes != iLotes || iTrailer_Registros != lLinhas.Count)
                        {
                            objLeitura.Erro = string.Format(
                                "O trailer do arquivo diz {0} lote(s) e {1} registro(s), mas o arquivo tem {2} lote(s) e "
                                + "{3} registro(s). O arquivo pode estar cortado ou ter linhas a mais.",
                                iTrailer_Lotes, iTrailer_Registros, iLotes, lLinhas.Count);
                            return objLeitura;
                        }

                        bTrailer_Arquivo = true;

                        // The file trailer must be the last line; anything after it rejects the
                        // file.
                        if (i < lLinhas.Count - 1)
                        {
                            objLeitura.Erro = string.Format("Linha {0}: há linhas depois do trailer do arquivo.", iLinha);
                            return objLeitura;
                        }
                        break;

                    default:
                        objLeitura.Erro = string.Format(
                            "Linha {0}: tipo de registro \"{1}\" desconhecido no CNAB 240.", iLinha, sTipo);
                        return objLeitura;
                }
            }

            // A file that ends without a type 9 record is rejected even if every lot was closed.
            if (!bTrailer_Arquivo)
            {
                objLeitura.Erro = "O arquivo não tem o trailer do arquivo. Pode estar cortado.";
                return objLeitura;
            }

            if (objLeitura.Linhas.Count == 0)
            {
                objLeitura.Erro = "O arquivo não tem nenhum pagamento.";
                return objLeitura;
            }

            // Lines whose B never came, or was ignored as an orphan, have no Documento; they get a
            // warning but are kept.
            foreach (Linha objLinha in objLeitura.Linhas.Where(l => l.Documento == string.Empty))
            {
                _Avisar(objLeitura, objLinha, "sem o segmento B, não traz o CPF. O fornecedor fica para escolher.");
            }

            return objLeitura;
        }

        #endregion

        #region Segmentos

        /// <summary>
        /// Reads date, value, sequence, payee name and code from a segment A into a new Linha. It
        /// returns an empty string on success, or an error message with linha left null. Positions
        /// from the payee name onward move by iDeslocamento; the sequence at position 9 does not.
        /// </summary>
        private string _Ler_Segmento_A(string sRegistro, int iLinha, string sLote,
            Folha_Pagamento_Importacao.Leitura leitura, out Linha linha)
        {
            linha = null;

            //Deslocamento antes do nome do favorecido: data e valor também andam com ele.
            int iDeslocamento = 0;

            // The currency is searched for only when the record has the wrong length or BRL is not
            // at 102; otherwise the shift stays 0.
            if (sRegistro.Length != cntTamanho_Registro || _Campo(sRegistro, cntPosicao_Moeda, 3) != cntMoeda)
            {
                int iPosicao = _Achar_Moeda(sRegistro);

                if (iPosicao == int.MinValue)
                {
                    return string.Format(
                        "Linha {0}: tem {1} posições e a moeda (BRL) não está onde o layout diz, "
                        + "então não dá para saber onde estão a data e o valor.", iLinha, sRegistro.Length);
                }

                // Example: a record with two extra characters has BRL at 104, so the shift is +2
                // and the date is read at 96 and the value at 122.
                iDeslocamento = iPosicao - cntPosicao_Moeda;
            }

            string sData = _Campo(sRegistro, 94 + iDeslocamento, 8);

            // The date must be ddMMyyyy; any other shape or an impossible day fails the parse.
            if (!DateTime.TryParseExact(sData, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dData))
            {
                return string.Format("Linha {0}: data do pagamento inválida (\"{1}\").", iLinha, sData);
            }

            string sValor = _Campo(sRegistro, 120 + iDeslocamento, 15);

            // The value must be exactly 15 digits with no sign or separator; a field cut short by
            // the end of the record fails here.
            if (sValor.Length != 15 || !sValor.All(char.IsDigit))
            {
                return string.Format("Linha {0}: valor do pagamento inválido (\"{1}\").", iLinha, sValor);
            }

            // Two implied decimals: 000000000012345 becomes 123.45.
            decimal dValor = Convert.ToDecimal(long.Parse(sValor)) / 100;

            if (!int.TryParse(_Campo(sRegistro, 9, 5), out int iSequencia))
            {
                return string.Format("Linha {0}: número do registro no lote inválido.", iLinha);
            }

            // The name is 30 positions starting at 44 plus the shift, trimmed; when empty, the
            // line gets a placeholder name and a warning below.
            string sNome = _Campo(sRegistro, 44 + iDeslocamento, 30).Trim();

            linha = new Linha
            {
                Linha_Arquivo = iLinha,
                Lote = sLote,
                Sequencia = iSequencia,
                Data_Pagamento = dData,
                Valor = dValor,
                Nome = Cortar(sNome == string.Empty ? "SEM NOME NO ARQUIVO" : sNome, 120),
                Codigo = Cortar(_Campo(sRegistro, 74 + iDeslocamento, 20).Trim(), 20)
            };

            //Documento da empresa, data, lote e sequência dão igual se o mesmo arquivo for lido de novo.
            linha.Chave = Cortar(string.Format("{0}|{1:yyyyMMdd}|{2}|{3:00000}",
                leitura.Empresa_Documento, dData, sLote, iSequencia), 64);

            // The warning gives the size of the shift as an absolute count and says whether
            // characters were extra or missing.
            if (iDeslocamento != 0)
            {
                _Avisar(leitura, linha, string.Format(
                    "tem {0} posições, o layout pede {1}. Há {2} caractere(s) ", sRegistro.Length, cntTamanho_Registro,
                    Math.Abs(iDeslocamento))
                    + "a " + (iDeslocamento > 0 ? "mais" : "menos")
                    + " antes do nome do favorecido, provavelmente na agência ou na conta dele. Data e valor "
                    + "foram lidos pela posição da moeda e conferidos com o total do lote. Avise o escritório "
                    + "para corrigir o gerador do arquivo.");
            }

            if (sNome == string.Empty)
            {
                _Avisar(leitura, linha, "sem o nome do favorecido.");
            }

            return string.Empty;
        }

        /// <summary>
        /// Fills Documento on the lot's last kept segment A. Returns an empty string when done or
        /// when there is nothing to attach, and an error message for a malformed document.
        /// </summary>
        private string _Ler_Segmento_B(string sRegistro, int iLinha, Linha linha)
        {
            if (linha == null)
            {
                //B órfão: nada a amarrar.
                return string.Empty;
            }

            string sTipo = _Campo(sRegistro, 18, 1);
            string sDocumento = _Campo(sRegistro, 19, 14);

            // The type must be 1 or 2 and the document exactly 14 digits; otherwise the whole file
            // is rejected, not just this line.
            if (sDocumento.Length != 14 || !sDocumento.All(char.IsDigit) || (sTipo != "1" && sTipo != "2"))
            {
                return string.Format("Linha {0}: CPF ou CNPJ do favorecido {1} inválido (\"{2} {3}\").",
                    iLinha, linha.Nome, sTipo, sDocumento);
            }

            //CPF vem em 14 posições: guardar só os 11 finais.
            linha.Documento = sTipo == "1" ? sDocumento.Substring(3) : sDocumento;

            return string.Empty;
        }

        /// <summary>
        /// Compares the lot trailer's record count at position 18 and its 18-digit sum at position
        /// 24 with what was counted while reading, returning a message on any difference.
        /// </summary>
        private string _Conferir_Trailer_Lote(string sRegistro, int iLinha, Lote lote)
        {
            string sSoma = _Campo(sRegistro, 24, 18);

            if (!int.TryParse(_Campo(sRegistro, 18, 6), out int iTrailer_Registros) ||
                sSoma.Length != 18 || !sSoma.All(char.IsDigit))
            {
                return string.Format("Linha {0}: o trailer do lote {1} não traz a quantidade de registros e a soma.",
                    iLinha, lote.Numero);
            }

            // Same two implied decimals as segment A values; 18 digits fit in a long.
            decimal dSoma = Convert.ToDecimal(long.Parse(sSoma)) / 100;

            // The sum must match to the cent and the count exactly, or the whole file is rejected.
            if (iTrailer_Registros != lote.Registros || dSoma != lote.Soma)
            {
                return string.Format(
                    "O trailer do lote {0} diz {1} registro(s) somando {2:N2}, mas a leitura achou {3} registro(s) "
                    + "somando {4:N2}. O arquivo está com defeito e a leitura não é confiável. "
                    + "Peça ao escritório um arquivo novo.",
                    lote.Numero, iTrailer_Registros, dSoma, lote.Registros, lote.Soma);
            }

            return string.Empty;
        }

        //Acha a posição da moeda perto de onde o layout diz.
        private static int _Achar_Moeda(string sRegistro)
        {
            // Tries 102 first, then 103 before 101, 104 before 100, out to 107 and 97; the first
            // match wins, so the higher position is preferred at equal distance. Returns the
            // 1-based position, or int.MinValue when BRL is not found in that range.
            for (int i = 0; i <= cntDeslocamento_Maximo; i++)
            {
                foreach (int iPosicao in new[] { cntPosicao_Moeda + i, cntPosicao_Moeda - i })
                {
                    if (_Campo(sRegistro, iPosicao, 3) == cntMoeda)
                    {
                        return iPosicao;
                    }
                }
            }

            return int.MinValue;
        }

        /// <summary>
        /// Appends the warning to the line's own Aviso, separated by a space and cut to
        /// cntTamanho_Aviso. It also adds the warning to the file list, prefixed with the line
        /// number and payee name, so each warning is kept in both places.
        /// </summary>
        private static void _Avisar(Folha_Pagamento_Importacao.Leitura leitura, Linha linha, string sAviso)
        {
            linha.Aviso = Cortar(linha.Aviso == string.Empty ? sAviso : linha.Aviso + " " + sAviso, cntTamanho_Aviso);
            leitura.Avisos.Add(string.Format("Linha {0} ({1}): {2}", linha.Linha_Arquivo, linha.Nome, sAviso));
        }

        /// <summary>
        /// Takes a 1-based start and a length, like the layout positions. It returns an empty
        /// string when the start is past the end and a shorter string when the field runs past it,
        /// so a short record never throws. Example: _Campo("ABCDE", 4, 5) gives "DE".
        /// </summary>
        private static string _Campo(string sRegistro, int iInicio, int iTamanho)
        {
            int iIndice = iInicio - 1;

            if (iIndice < 0 || iIndice >= sRegistro.Length)
            {
                return string.Empty;
            }

            return sRegistro.Substring(iIndice, Math.Min(iTamanho, sRegistro.Length - iIndice));
        }

        #endregion

        /// <summary>
        /// State of the lot being read: its number from the lot header, records counted so far, the
        /// sum of its segment A values, and the kept segment A still waiting for its B.
        /// </summary>
        private class Lote
        {
            public string Numero = string.Empty;
            public int Registros;
            public decimal Soma;
            public Linha Ultima_A;
        }
    }
}
