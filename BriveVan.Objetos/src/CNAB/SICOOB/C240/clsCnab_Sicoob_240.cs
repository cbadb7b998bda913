/*
 * Builds the text of a SICOOB CNAB 240 remittance from a list of receivable titles and one bank
 * account, and fills a return object from a CNAB 240 return file read from disk.
 * Montar_Arquivo_Remessa writes a file header, a lot header, four detail segments (P, Q, R and S)
 * per title, a lot trailer and a file trailer. It counts records and sums title values as it goes,
 * and optional hooks from clsCNAB_Especificos.Sicoob_240 can switch the layout and override
 * interest, protest, fine and message fields. Montar_Classe_Retorno reads the return file line by
 * line and hands each line to a private parser chosen by its record type column. It pairs each T
 * segment with the line right after it as that title's U segment. The parsers read fixed columns
 * and turn digit runs into decimals and dates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Bancario.CNAB.Std.SICOOB.C240;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos.CNAB.Especificos;

namespace BriveVan.Objetos.CNAB.SICOOB.C240
{
    public class clsCnab_Sicoob_240
    {
        /// <summary>
        /// Returns the whole remittance as one string, with each record joined by AppendLine. The
        /// company CNPJ and name come from the first title's Filial, so objTitulos must hold at
        /// least one title; an empty list throws at objTitulos[0].
        /// </summary>
        public string Montar_Arquivo_Remessa(ConexaoSqlClient objConexao, string sCaminho_Arquivo, List<clsTitulo_Receber> objTitulos, clsConta_Bancaria objContaBancario)
        {
            // QuantidadeRegistros counts every record written before the lot trailer, starting
            // with the file header. TotalQuantidade counts titles, and TotalValor sums their face
            // values for the lot trailer.
            decimal QuantidadeRegistros = 0, TotalQuantidade = 0, TotalValor = 0;

            // May be null, and every use below checks for that first. Each hook runs after the
            // defaults it can replace, so a hook's values are the ones written.
            BriveVan.Objetos.CNAB.Especificos.clsCNAB_Especificos.Especifico_Sicoob_240 Parametro_Especifico = clsCNAB_Especificos.Sicoob_240(objConexao);

            StringBuilder sArquivo = new StringBuilder();

            clsServico objServico = new clsServico();

            clsRemessa_Header_Arquivo Header_Arquivo = new clsRemessa_Header_Arquivo();
            Header_Arquivo.Controle_Lote = 0;
            // Record type 0. The codes 0, 1, 3, 5 and 9 used in this method are the same ones
            // Montar_Classe_Retorno tests at index 7 when reading a return file.
            Header_Arquivo.Controle_Registro = "0";
            Header_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            Header_Arquivo.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            Header_Arquivo.Empresa_Convenio = "";
            // The agency's last character is taken as its check digit, and the rest, reduced to
            // digits, as the code: "3001-5" gives code "3001" and DV "5". An empty Agencia makes
            // Substring throw, because the length becomes -1.
            Header_Arquivo.Empresa_CC_Agencia_Codigo = objContaBancario.Agencia.Substring(0, objContaBancario.Agencia.Length - 1).CALTARIX_Pegar_Numeros();
            Header_Arquivo.Empresa_CC_Agencia_DV = objContaBancario.Agencia.Substring(objContaBancario.Agencia.Length - 1, 1);
            // The last of the account's digits is the check digit. With "12345-6" the digits are
            // "123456" and the number is "12345". The check digit is the last of those digits,
            // "6".
            Header_Arquivo.Empresa_CC_Conta_Numero = objContaBancario.Numero.CALTARIX_Pegar_Numeros().Substring(0, objContaBancario.Numero.CALTARIX_Pegar_Numeros().Length - 1);
            Header_Arquivo.Empresa_CC_Conta_DV = objContaBancario.Numero.CALTARIX_Pegar_Numeros().Substring(objContaBancario.Numero.CALTARIX_Pegar_Numeros().Length - 1, 1);
            Header_Arquivo.Empresa_CC_DV = "";
            Header_Arquivo.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            Header_Arquivo.Banco_Nome = objContaBancario.Banco.Nome;
            Header_Arquivo.Arquivo_Codigo = 1;
            Header_Arquivo.Arquivo_Data_Geracao = DateTime.Now;
            Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            Header_Arquivo.Arquivo_Sequencia = 1;
            // Layout 087 is the default. The Leiaute_081 flag switches this to 081, and it also
            // sets the lot layout version and the lot trailer's Numero_Aviso further down.
            Header_Arquivo.Arquivo_Layout = "087";
            if (Parametro_Especifico != null && Parametro_Especifico.Leiaute_081)
            {
                Header_Arquivo.Arquivo_Layout = "081";
            }
            Header_Arquivo.Arquivo_Desnsidade = 0;
            Header_Arquivo.Reservado_Banco = "";
            Header_Arquivo.Reservado_Empresa = "";
            QuantidadeRegistros++;
            sArquivo.AppendLine(Header_Arquivo.ToString());

            clsRemessa_Header_Lote Header_Lote = new clsRemessa_Header_Lote();
            Header_Lote.Controle_Registro = "1";
            Header_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            Header_Lote.Empresa_Inscricao_Numero = objTitulos[0].Filial.CNPJ;
            Header_Lote.Empresa_Convenio = "";
            // The lot header reuses the agency and account split already computed for the file
            // header, so both records carry identical values.
            Header_Lote.Empresa_CC_Agencia_Codigo = Header_Arquivo.Empresa_CC_Agencia_Codigo;
            Header_Lote.Empresa_CC_Agencia_DV = Header_Arquivo.Empresa_CC_Agencia_DV;
            Header_Lote.Empresa_CC_Conta_Numero = Header_Arquivo.Empresa_CC_Conta_Numero;
            Header_Lote.Empresa_CC_Conta_DV = Header_Arquivo.Empresa_CC_Conta_DV;
            Header_Lote.Empresa_CC_DV = Header_Arquivo.Empresa_CC_DV;
            Header_Lote.Empresa_Nome = objTitulos[0].Filial.Razao_Social;
            Header_Lote.Informacao_1 = "";
            Header_Lote.Informacao_2 = "";
            Header_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            Header_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            if (Parametro_Especifico != null && Parametro_Especifico.Leiaute_081)
            {
                Header_Lote.Servico_Layout_Lote_Versao = "040";
            }
            Header_Lote.Data_do_Credito = DateTime.MinValue;
            QuantidadeRegistros++;
            sArquivo.AppendLine(Header_Lote.ToString());

            // One counter runs across all segments of the lot. The first title's P, Q, R and S get
            // 1 to 4, and the second title's segments start at 5.
            decimal Sequencial = 1;
            foreach (clsTitulo_Receber objTitulo in objTitulos)
            {
                // All four segments of every title use the movement code Entrada_de_Titulos, so
                // the file only registers new titles.
                clsRegistro_Detalhe_Seg_P Seguimento_P = new clsRegistro_Detalhe_Seg_P(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "P", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                Seguimento_P.Controle_Registro = "3";
                Seguimento_P.CC_Agencia_Codigo = Header_Arquivo.Empresa_CC_Agencia_Codigo;
                Seguimento_P.CC_Agencia_DV = Header_Arquivo.Empresa_CC_Agencia_DV;
                Seguimento_P.CC_Conta_Numero = Header_Arquivo.Empresa_CC_Conta_Numero;
                Seguimento_P.CC_Conta_DV = Header_Arquivo.Empresa_CC_Conta_DV;
                Seguimento_P.CC_DV = "";
                string prefixo = "01";
                string parcela = "01";
                string modalidade = "4";
                string numeroTitulo = "     ";

                string campoNovo = prefixo + parcela + modalidade + numeroTitulo;
                // The field is the title's Nosso_Numero reduced to digits and passed to
                // Texto.Preencher_Zeros with width 10. A fixed ten-character tail follows: "01",
                // "01", "4" and five spaces.
                Seguimento_P.Nosso_Numero = Texto.Preencher_Zeros(Texto.Pegar_Numeros(objTitulo.Nosso_Numero), 10) + campoNovo;
                Seguimento_P.Caracteristica_Cobranca_Carteira = "1";
                Seguimento_P.Caracteristica_Cobranca_Cadastramento = "0";
                Seguimento_P.Caracteristica_Cobranca_Documento = "";
                Seguimento_P.Caracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
                Seguimento_P.Caracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
                Seguimento_P.Num_Documento = objTitulo.Documento;
                Seguimento_P.Data_Vencimento = objTitulo.Vencimento_Original;
                Seguimento_P.Valor_Titulo = objTitulo.Valor_Emissao;
                Seguimento_P.Agencia_Cobradora = "00000";
                Seguimento_P.Agencia_DV = "";
                Seguimento_P.Especie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
                Seguimento_P.Aceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
                Seguimento_P.Data_Emissao_Titulo = objTitulo.Data_Emissao;
                // By default, interest is charged as a value per day of 5, starting the day after
                // the original due date. A title due on the 10th starts accruing on the 11th.
                Seguimento_P.Juros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                Seguimento_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                Seguimento_P.Juros_Mora = 5M;

                // Remessa_Juros receives both the segment and the title, so it can replace the
                // three interest fields just set, using values from the title.
                if (Parametro_Especifico != null && Parametro_Especifico.Remessa_Juros != null)
                {
                    Parametro_Especifico.Remessa_Juros(Seguimento_P, objTitulo);
                }
                Seguimento_P.Desconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                Seguimento_P.Desconto_Data = DateTime.MinValue;
                Seguimento_P.Desconto_Desconto = 0;
                Seguimento_P.Varlor_IOF = 0;
                Seguimento_P.Valor_Abatimento = 0;
                Seguimento_P.Uso_Empresa_Beneficiario = objTitulo.Pkey;
                Seguimento_P.Codigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
                Seguimento_P.Prazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Nao_Protestar;
                // The protest hook gets only the segment, not the title, so it can set protest
                // code and term but cannot vary them per title data.
                if (Parametro_Especifico != null && Parametro_Especifico.Remessa_Protesto != null)
                {
                    Parametro_Especifico.Remessa_Protesto(Seguimento_P);
                }
                Seguimento_P.Codigo_Baixa_Devolucao = "00";
                Seguimento_P.Prazo_Baixa_Devolucao = "";
                Seguimento_P.Codigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
                Seguimento_P.Numero_Contrato = "0000000000";
                QuantidadeRegistros++;
                sArquivo.AppendLine(Seguimento_P.ToString());

                clsRegistro_Detalhe_Seg_Q Seguimento_Q = new clsRegistro_Detalhe_Seg_Q(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "Q", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                Seguimento_Q.Controle_Registro = "3";
                // Only Pessoa_Juridica is sent with the CNPJ; any other Tipo_Pessoa is sent as CPF
                // with the client's CPF.
                if (objTitulo.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    Seguimento_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
                    Seguimento_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CNPJ;
                }
                else
                {
                    Seguimento_Q.Pagador_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CPF;
                    Seguimento_Q.Pagador_Numero_Inscricao = objTitulo.Cliente.CPF;
                }
                Seguimento_Q.Pagador_Nome = objTitulo.Cliente.Razao_Social;
                Seguimento_Q.Pagador_Endereco = objTitulo.Cliente.Endereco_Cobranca.Endereco_Completo;
                Seguimento_Q.Pagador_Bairro = objTitulo.Cliente.Endereco_Cobranca.Bairro;
                // The CEP is split into five characters and a three-character suffix: "01310100"
                // gives "01310" and "100". A null CEP, or one shorter than eight characters,
                // throws inside the try. Both parts then fall back to zeros, even if the first
                // Substring had already succeeded.
                try
                {
                    Seguimento_Q.Pagador_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(0, 5);
                    Seguimento_Q.Pagador_Sufixo_CEP = objTitulo.Cliente.Endereco_Cobranca.CEP.Substring(5, 3);
                }
                catch (Exception)
                {
                    Seguimento_Q.Pagador_CEP = "00000";
                    Seguimento_Q.Pagador_Sufixo_CEP = "000";
                }
                Seguimento_Q.Pagador_Cidade = objTitulo.Cliente.Endereco_Cobranca.Cidade.Nome;
                Seguimento_Q.Pagador_UF = objTitulo.Cliente.Endereco_Cobranca.Cidade.UF.Sigla;
                Seguimento_Q.Sacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.NAO;
                Seguimento_Q.Sacador_Avalista_Numero_Inscricao = "";
                Seguimento_Q.Sacador_Avalista_Nome = "";
                Seguimento_Q.Codigo_Banco_Correspondente_Compensacao = "000";
                Seguimento_Q.Nosso_Numero_Banco_Correspondente = "";
                QuantidadeRegistros++;
                sArquivo.AppendLine(Seguimento_Q.ToString());

                clsRegistro_Detalhe_Seg_R Seguimento_R = new clsRegistro_Detalhe_Seg_R(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "R", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                Seguimento_R.Controle_Registro = "3";
                Seguimento_R.Desconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                Seguimento_R.Desconto2_Data = DateTime.MinValue;
                Seguimento_R.Desconto2_Valor = 0;
                Seguimento_R.Desconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
                Seguimento_R.Desconto3_Data = DateTime.MinValue;
                Seguimento_R.Desconto3_Valor = 0;
                // The default fine is a percentage of 2, with no fine date. Remessa_Multa below
                // can replace it using the title.
                Seguimento_R.Multa_Codigo = clsTipos_Enum.eCodigo_Multa.Percentual;
                Seguimento_R.Multa_Data = DateTime.MinValue;
                Seguimento_R.Multa_Valor = 2;
                if (Parametro_Especifico != null && Parametro_Especifico.Remessa_Multa != null)
                {
                    Parametro_Especifico.Remessa_Multa(Seguimento_R, objTitulo);
                }
                Seguimento_R.Informação_Pagador = "";
                Seguimento_R.Informacao_3 = "";
                Seguimento_R.Informacao_4 = "";
                Seguimento_R.Codigo_Correncia_Pagador = "00000000";
                Seguimento_R.Dados_Debito_Banco = "";
                Seguimento_R.Dados_Debito_Agencia = "000";
                Seguimento_R.Dados_Debito_Agencia_DV = "";
                Seguimento_R.Dados_Debito_Conta_Corrente = "000000000000";
                Seguimento_R.Dados_Debito_Conta_Corrente_DV = "";
                Seguimento_R.Dados_Debito_DV = "";
                Seguimento_R.Aviso_Debito_Automatico = "0";
                QuantidadeRegistros++;
                sArquivo.AppendLine(Seguimento_R.ToString());

                clsRegistro_Detalhe_Seg_S Seguimento_S = new clsRegistro_Detalhe_Seg_S(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "S", Cod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos });
                Seguimento_S.Controle_Registro = "3";
                Seguimento_S.Tipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Corpo_Instrucao;
                Seguimento_S.Numero_Linha_Impressa = "";
                Seguimento_S.Mensagem = "";
                Seguimento_S.Tipo_Fonte = "";
                Seguimento_S.Tipo_Impressao_Corpo = "";
                Seguimento_S.Informacao_5 = "";
                Seguimento_S.Informacao_6 = "";
                Seguimento_S.Informacao_7 = "";
                // Remessa_Mensagens receives the finished P segment, so messages can be built from
                // its values. It runs before Informacao_8 and Informacao_9 are assigned, so those
                // two end up empty whatever the hook sets.
                if (Parametro_Especifico != null && Parametro_Especifico.Remessa_Mensagens != null)
                {
                    Parametro_Especifico.Remessa_Mensagens(Seguimento_S, Seguimento_P);
                }
                Seguimento_S.Informacao_8 = "";
                Seguimento_S.Informacao_9 = "";
                QuantidadeRegistros++;
                sArquivo.AppendLine(Seguimento_S.ToString());

                TotalQuantidade++;
                // The value is read from the P segment after its hooks have run, so the lot total
                // matches the amounts actually written.
                TotalValor += Seguimento_P.Valor_Titulo;
            }

            clsRemessa_Trailler_Lote Trailler_Lote = new clsRemessa_Trailler_Lote();
            Trailler_Lote.Controle_Registro = "5";
            // This count covers the file header, the lot header and four segments per title, but
            // not this trailer. That equals the number of lot header, segments and lot trailer
            // records. With 3 titles it is 2 + 12 = 14.
            Trailler_Lote.Qtde_Registros = QuantidadeRegistros;
            Trailler_Lote.Totalizacao_Cobranca_Simples_Qtd = TotalQuantidade;
            Trailler_Lote.Totalizacao_Cobranca_Simples_Valor = TotalValor;
            if (Parametro_Especifico != null && Parametro_Especifico.Leiaute_081)
            {
                Trailler_Lote.Numero_Aviso = 1;
            }
            sArquivo.AppendLine(Trailler_Lote.ToString());

            clsRemessa_Trailler_Arquivo Trailler_Arquivo = new clsRemessa_Trailler_Arquivo();
            Trailler_Arquivo.Controle_Lote = 9999;
            Trailler_Arquivo.Controle_Registro = "9";
            Trailler_Arquivo.Totais_Qtde_Lotes = 1;
            // Adding 2 for the lot trailer and the file trailer gives the number of lines in the
            // file. With 3 titles, 14 + 2 = 16, which is 1 + 1 + 12 + 1 + 1.
            Trailler_Arquivo.Totais_Qtde_Registros = Trailler_Lote.Qtde_Registros + 2;
            // Append rather than AppendLine leaves no line break after the final record.
            sArquivo.Append(Trailler_Arquivo.ToString());

            return sArquivo.ToString();
        }

        /// <summary>
        /// Fills objRetorno_Cnab in place from the file at sPath. Its Seguimentos list must already
        /// exist, since each T/U pair is added to it. Header and trailer properties are assigned by
        /// every matching line, so a later line of the same type replaces an earlier one.
        /// </summary>
        public void Montar_Classe_Retorno(string sPath, clsRetorno_Cnab objRetorno_Cnab)
        {
            using (StreamReader arqRetorno = new StreamReader(sPath))
            {
                clsSeguimentos objSeguimentos = new clsSeguimentos();

                // Passed by ref to both segment parsers, so records are numbered in file order:
                // the first T and U get 1 and 2, the next pair 3 and 4.
                int Sequencial = 1;
                while (arqRetorno.Peek() >= 0)
                {
                    string Linha_Retorno = arqRetorno.ReadLine();

                    // Index 7 is the record type column. A line shorter than eight characters
                    // makes Substring throw, and so does an empty line.
                    if (Linha_Retorno.Substring(7, 1) == "0")
                    {
                        objRetorno_Cnab.Header_Arquivo = _Montar_Header_Arquivo(Linha_Retorno);
                    }
                    if (Linha_Retorno.Substring(7, 1) == "1")
                    {
                        objRetorno_Cnab.Header_Lote = _Montar_Header_Lote(Linha_Retorno);
                    }
                    // Index 13 holds the segment letter. A type 3 line that is not a T, such as a
                    // U found on its own, matches nothing and is skipped.
                    if (Linha_Retorno.Substring(7, 1) == "3" &&
                        Linha_Retorno.Substring(13, 1) == "T")
                    {
                        // A fresh clsSeguimentos for each pair keeps the list entries separate.
                        objSeguimentos = new clsSeguimentos();
                        objSeguimentos.Registro_Detalhe_Seg_T = _Montar_Seguimento_T(Linha_Retorno, ref Sequencial);

                        // The line after a T is read as its U without checking the segment letter.
                        // If the T is the last line, ReadLine returns null and the U parser
                        // throws. Linha_Retorno now holds the U line, whose type 3 makes the
                        // checks for 5 and 9 below fail.
                        Linha_Retorno = arqRetorno.ReadLine();
                        objSeguimentos.Registro_Detalhe_Seg_U = _Montar_Seguimento_U(Linha_Retorno, ref Sequencial);

                        objRetorno_Cnab.Seguimentos.Add(objSeguimentos);
                    }
                    if (Linha_Retorno.Substring(7, 1) == "5")
                    {
                        objRetorno_Cnab.Trailler_Lote = _Montar_Trailler_Lote(Linha_Retorno);
                    }
                    if (Linha_Retorno.Substring(7, 1) == "9")
                    {
                        objRetorno_Cnab.Trailler_Arquivo = _Montar_Trailler_Arquivo(Linha_Retorno);
                    }
                }
            }
        }

        /// <summary>
        /// Only the company registration number and the generation date are read from the line.
        /// Every other field gets a fixed value.
        /// </summary>
        private clsRetorno_Header_Arquivo _Montar_Header_Arquivo(string sLinha_Retorno)
        {
            clsServico objServico = new clsServico();

            clsRetorno_Header_Arquivo Header_Arquivo = new clsRetorno_Header_Arquivo();
            Header_Arquivo.Controle_Lote = 0;
            Header_Arquivo.Controle_Registro = "0";
            Header_Arquivo.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            // Zero-based indexes 18 to 31 hold the 14-digit company registration number, kept as
            // text.
            Header_Arquivo.Empresa_Inscricao_Numero = sLinha_Retorno.Substring(18, 14);
            Header_Arquivo.Empresa_Convenio = "";
            Header_Arquivo.Empresa_CC_Agencia_Codigo = "";
            Header_Arquivo.Empresa_CC_Agencia_DV = "";
            Header_Arquivo.Empresa_CC_Conta_Numero = "";
            Header_Arquivo.Empresa_CC_Conta_DV = "";
            Header_Arquivo.Empresa_CC_DV = "0";
            Header_Arquivo.Empresa_Nome = "";
            Header_Arquivo.Banco_Nome = "";
            Header_Arquivo.Arquivo_Codigo = 1;
            // The eight characters from index 143 are day, month and four-digit year. They are
            // joined with slashes and parsed by Convert.ToDateTime under the current culture. When
            // day and month are both zeros, Arquivo_Data_Geracao keeps its default.
            if (sLinha_Retorno.Substring(143, 4) != "0000")
            {
                Header_Arquivo.Arquivo_Data_Geracao = Convert.ToDateTime(sLinha_Retorno.Substring(143, 2) + "/" + sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 4));
            }
            Header_Arquivo.Arquivo_Hora_Geracao = DateTime.Now;
            Header_Arquivo.Arquivo_Sequencia = 1;
            Header_Arquivo.Arquivo_Layout = "087";
            Header_Arquivo.Arquivo_Desnsidade = 0;
            Header_Arquivo.Reservado_Banco = "";
            Header_Arquivo.Reservado_Empresa = "";

            return Header_Arquivo;
        }

        /// <summary>
        /// Builds the lot header object for record type 1. Montar_Classe_Retorno assigns the result
        /// to Header_Lote each time such a line appears.
        /// </summary>
        private clsRetorno_Header_Lote _Montar_Header_Lote(string sLinha_Retorno)
        {
            clsRetorno_Header_Lote Header_Lote = new clsRetorno_Header_Lote();
            Header_Lote.Controle_Registro = "1";
            Header_Lote.Empresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
            Header_Lote.Empresa_Inscricao_Numero = "";
            Header_Lote.Empresa_Convenio = "";
            Header_Lote.Empresa_CC_Agencia_Codigo = "";
            Header_Lote.Empresa_CC_Agencia_DV = "";
            Header_Lote.Empresa_CC_Conta_Numero = "";
            Header_Lote.Empresa_CC_Conta_DV = "";
            Header_Lote.Empresa_CC_DV = "";
            Header_Lote.Empresa_Nome = "";
            Header_Lote.Informacao_1 = "";
            Header_Lote.Informacao_2 = "";
            Header_Lote.Controle_Cobrança_Num_Rem_Ret = 1;
            Header_Lote.Controle_Cobranca_Data_Gravacao = DateTime.Now;
            Header_Lote.Data_do_Credito = DateTime.Now;

            return Header_Lote;
        }

        private clsRegistro_Detalhe_Seg_T _Montar_Seguimento_T(string sLinha_Retorno, ref int Sequencial)
        {
            // This T takes the current shared counter value and leaves the next one for its U.
            // Columns 15 and 16 give the movement code, which is cast to the enum whether or not a
            // matching member exists. A non-numeric code makes Convert.ToInt32 throw.
            clsRegistro_Detalhe_Seg_T objSeguimento = new clsRegistro_Detalhe_Seg_T(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "T", Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2)) });
            objSeguimento.Controle_Registro = "3";
            objSeguimento.CC_Agencia_Codigo = "";
            objSeguimento.CC_Agencia_DV = "";
            objSeguimento.CC_Conta_Numero = "";
            objSeguimento.CC_Conta_DV = "";
            objSeguimento.CC_DV = "";
            // Twenty characters from index 37 are kept as text, including any spaces.
            objSeguimento.Nosso_Numero = sLinha_Retorno.Substring(37, 20);
            // Index 57 holds the portfolio code, just before the document number; any value other
            // than a digit or "N" makes Convert.ToInt32 throw.
            if (sLinha_Retorno.Substring(57, 1) != "N")
            {
                objSeguimento.Carteira = Convert.ToInt32(sLinha_Retorno.Substring(57, 1));
            }
            objSeguimento.Numero_Documento = sLinha_Retorno.Substring(58, 15);
            objSeguimento.Vencimento = DateTime.MinValue;
            // Amounts are 15 digits with two implied decimals: 13 integer digits, a comma, then
            // the last two. "000000001234567" becomes "0000000012345,67", which parses to 12345.67
            // under a culture whose decimal separator is a comma.
            objSeguimento.Valor_Titulo = Convert.ToDecimal(sLinha_Retorno.Substring(81, 13) + "," + sLinha_Retorno.Substring(94, 2));
            objSeguimento.Banco_Cobrador_Recebedor = 0;
            objSeguimento.Agencia_Cobradora = 0;
            objSeguimento.DV = 0;
            // The 25 characters from index 105 are kept as text, padding included.
            objSeguimento.Identificacao_Titulo_Empresa = sLinha_Retorno.Substring(105, 25);
            objSeguimento.Codigo_Moeda = default(clsTipos_Enum.eCodigo_Moeda);
            objSeguimento.Dados_Pagador_Inscricao_Tipo = 0;
            objSeguimento.Dados_Pagador_Inscricao_Numero = 0;
            objSeguimento.Dados_Pagador_Nome = "";
            objSeguimento.Numero_Contrato = 0;
            objSeguimento.Valor_Tarifa_Custas = 0;
            objSeguimento.Motivo_Ocorrencia = (clsTipos_Enum.eMovimento_Ocorrencia)0;
            objSeguimento.CNAB = "";

            return objSeguimento;
        }

        private clsRegistro_Detalhe_Seg_U _Montar_Seguimento_U(string sLinha_Retorno, ref int Sequencial)
        {
            // Takes the counter value after its T. Reading the movement code from columns 15 and
            // 16 also confirms that the line is long enough to parse.
            clsRegistro_Detalhe_Seg_U objSeguimento = new clsRegistro_Detalhe_Seg_U(new clsServico() { Sequencia_Registro = Sequencial++, Segmento = "U", Cod_Mov_Retorno = (clsTipos_Enum.eCodigo_Movimento_Retorno)Convert.ToInt32(sLinha_Retorno.Substring(15, 2)) });
            objSeguimento.Controle_Registro = "3";
            // Eight amounts of 15 columns each run back to back from index 17 to index 136, each
            // read like Valor_Titulo in the T parser.
            objSeguimento.Dados_Titulo_Acrescimo = Convert.ToDecimal(sLinha_Retorno.Substring(17, 13) + "," + sLinha_Retorno.Substring(30, 2));
            objSeguimento.Dados_Titulo_Desconto = Convert.ToDecimal(sLinha_Retorno.Substring(32, 13) + "," + sLinha_Retorno.Substring(45, 2));
            objSeguimento.Dados_Titulo_Abatimento = Convert.ToDecimal(sLinha_Retorno.Substring(47, 13) + "," + sLinha_Retorno.Substring(60, 2));
            objSeguimento.Dados_Titulo_IOF = Convert.ToDecimal(sLinha_Retorno.Substring(62, 13) + "," + sLinha_Retorno.Substring(75, 2));
            objSeguimento.Dados_Titulo_Valor_Pago = Convert.ToDecimal(sLinha_Retorno.Substring(77, 13) + "," + sLinha_Retorno.Substring(90, 2));
            objSeguimento.Dados_Titulo_Valor_Liquido = Convert.ToDecimal(sLinha_Retorno.Substring(92, 13) + "," + sLinha_Retorno.Substring(105, 2));
            objSeguimento.Outras_Despesas = Convert.ToDecimal(sLinha_Retorno.Substring(107, 13) + "," + sLinha_Retorno.Substring(120, 2));
            objSeguimento.Outros_Creditos = Convert.ToDecimal(sLinha_Retorno.Substring(122, 13) + "," + sLinha_Retorno.Substring(135, 2));
            // Here the year at index 141 is tested. A zero year leaves Data_Ocorrencia at its
            // default; otherwise day, month and year are joined and parsed as in the file header.
            if (sLinha_Retorno.Substring(141, 4) != "0000")
            {
                objSeguimento.Data_Ocorrencia = Convert.ToDateTime(sLinha_Retorno.Substring(137, 2) + "/" + sLinha_Retorno.Substring(139, 2) + "/" + sLinha_Retorno.Substring(141, 4));
            }
            // Same rule for the credit date: eight characters from index 145, with the year at 149
            // tested for zeros.
            if (sLinha_Retorno.Substring(149, 4) != "0000")
            {
                objSeguimento.Data_Credito = Convert.ToDateTime(sLinha_Retorno.Substring(145, 2) + "/" + sLinha_Retorno.Substring(147, 2) + "/" + sLinha_Retorno.Substring(149, 4));
            }
            objSeguimento.Ocorrencia_Pagador_Codigo = "";
            objSeguimento.Ocorrencia_Pagador_Data_Ocorrencia = "";
            objSeguimento.Ocorrencia_Pagador_Valor_Ocorrencia = 0;
            objSeguimento.Ocorrencia_Pagador_Complemento_Ocorrencia = "";
            objSeguimento.Codigo_Banco_Correspondente = 0;
            objSeguimento.Numero_Banco_Correspondente = 0;
            objSeguimento.CNAB = "";

            return objSeguimento;
        }

        /// <summary>
        /// Builds the object for record type 5. Montar_Classe_Retorno assigns it to Trailler_Lote
        /// each time such a line appears.
        /// </summary>
        private clsRetorno_Trailler_Lote _Montar_Trailler_Lote(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Lote objTrailler = new clsRetorno_Trailler_Lote();
            objTrailler.Controle_Registro = "5";
            objTrailler.Qtde_Registros = 0;
            objTrailler.Totalizacao_Cobranca_Simples_Qtd = 0;
            objTrailler.Totalizacao_Cobranca_Simples_Valor = 0;

            return objTrailler;
        }

        /// <summary>
        /// Builds the object for record type 9. Montar_Classe_Retorno assigns it to
        /// Trailler_Arquivo.
        /// </summary>
        private clsRetorno_Trailler_Arquivo _Montar_Trailler_Arquivo(string sLinha_Retorno)
        {
            clsRetorno_Trailler_Arquivo objTrailler_Arquivo = new clsRetorno_Trailler_Arquivo();
            // Lot control 9999 and one lot are the same values the remittance writes in its own
            // file trailer.
            objTrailler_Arquivo.Controle_Lote = 9999;
            objTrailler_Arquivo.Controle_Registro = "9";
            objTrailler_Arquivo.Totais_Qtde_Lotes = 1;
            objTrailler_Arquivo.Totais_Qtde_Registros = 0;

            return objTrailler_Arquivo;
        }
    }
}
