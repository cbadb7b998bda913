using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;

using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios._Especifico.CALTARIX_Sistemas
{
    /// <summary>
    /// Cadastro do evento de cobranca, o item que vira linha da fatura mensal. O Novo liga Inclusao e o Carregar traz
    /// o evento para a tela editar.
    /// </summary>
    public class Cadastro_Evento_Cobranca : ClasseBaseConexao
    {
		public clsCALTARIX_Admin_Evento_Cobranca Evento { get; private set; }
        public bool Inclusao { get; private set; }

        /// <summary>
        /// SQL Server reports RAISERROR with an ad hoc message text under number 50000.
        /// </summary>
        const int cntErro_Regra_SP = 50000;

        /// <summary>
        /// Violacao de chave estrangeira: o banco recusa a exclusao de evento que ainda esta em uso.
        /// </summary>
        const int cntErro_FK = 547;

        // Tamanhos maximos dos campos de texto do evento.
        const int cntTamanho_Descricao = 120;
        const int cntTamanho_Texto_Modelo = 240;
        const int cntTamanho_Grupo = 60;

        // Variaveis que o texto da fatura aceita.
        public static readonly IReadOnlyList<string> Variaveis = new List<string> { "@MES", "@ANO", "@PARCELA", "@TOTAL_PARCELAS" };

        #region Fontes das listas

        // Pares de valor gravado e texto por extenso. O Validar aceita so as chaves destas listas.

        public static readonly IReadOnlyList<KeyValuePair<string, string>> Naturezas = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("R", "Recorrente"),
            new KeyValuePair<string, string>("L", "Por Lançamento"),
        };

        // S soma, A abate
        public static readonly IReadOnlyList<KeyValuePair<string, string>> Sinais = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("S", "Soma"),
            new KeyValuePair<string, string>("A", "Abate"),
        };

        public static readonly IReadOnlyList<KeyValuePair<string, string>> Unidades = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("M", "Mês"),
            new KeyValuePair<string, string>("H", "Hora"),
            new KeyValuePair<string, string>("K", "Km"),
            new KeyValuePair<string, string>("U", "Usuário"),
            new KeyValuePair<string, string>("P", "Parcela"),
            new KeyValuePair<string, string>("V", "Valor"),
        };

        #endregion

        #region Construtores

        public Cadastro_Evento_Cobranca(clsSessao objSessao) : base(objSessao) { }
        public Cadastro_Evento_Cobranca(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Cadastro_Evento_Cobranca(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        /// <summary>
        /// Abre um evento para a inclusao.
        /// </summary>
        public Exception Novo()
        {
            try
            {
                // No connection check here; Gravar checks it before writing.
                this.Evento = new clsCALTARIX_Admin_Evento_Cobranca(this.mySessao, this.myConexao);
                this.Inclusao = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Pega um evento do banco para a tela editar.
        /// </summary>
        public Exception Carregar(string sID)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o evento.");
                }

                var lntEvento = new clsCALTARIX_Admin_Evento_Cobranca(this.mySessao, this.myConexao);
                lntEvento.ID = sID;
                if (!lntEvento.Carregar())
                {
                    return new MensagemInformativa_Exception("O evento não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista e abra de novo.");
                }

                // Evento and Inclusao change only after a successful load. On any failure the
                // event in edit stays as it was.
                this.Evento = lntEvento;
                this.Inclusao = false;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Leva um evento existente para uma inclusao nova: apaga o ID e marca um sufixo na descricao.
        /// </summary>
        public Exception Duplicar(string sID_Origem)
        {
            var pntErro = Carregar(sID_Origem);
            if (pntErro != null) return pntErro;

            // Carregar set Inclusao to false, and it is set back to true below so Gravar inserts a
            // new row. Example: a 115-character description plus the 8-character suffix makes 123,
            // which is cut to 120, so only part of the suffix survives.
            var lstDescricao = this.Evento.Descricao + " (CÓPIA)";

            this.Evento.ID = string.Empty;
            this.Evento.Descricao = lstDescricao.Length > cntTamanho_Descricao ? lstDescricao.Substring(0, cntTamanho_Descricao) : lstDescricao;
            this.Inclusao = true;

            return null;
        }

        /// <summary>
        /// Confere o evento antes da gravacao. A descricao e o Texto_Modelo sao obrigatorios, o modelo so pode repetir o
        /// MES, o ANO, o PARCELA e o TOTAL_PARCELAS, e Exige_Horario precisa casar com a unidade Hora.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if (this.Evento == null)
                {
                    return new MensagemInformativa_Exception("Não há evento em edição.");
                }

                if (string.IsNullOrWhiteSpace(this.Evento.Descricao))
                {
                    return new MensagemInformativa_Exception("Informe a descrição do evento.");
                }

                if (string.IsNullOrWhiteSpace(this.Evento.Texto_Modelo))
                {
                    return new MensagemInformativa_Exception("Informe o texto que sai na fatura.");
                }

                // Tamanho antes do resto.
                var pntErro = _Validar_Tamanho("A descrição", this.Evento.Descricao, cntTamanho_Descricao);
                if (pntErro == null) pntErro = _Validar_Tamanho("O texto da fatura", this.Evento.Texto_Modelo, cntTamanho_Texto_Modelo);
                if (pntErro == null) pntErro = _Validar_Tamanho("O grupo", this.Evento.Grupo, cntTamanho_Grupo);
                if (pntErro != null)
                {
                    return pntErro;
                }

                // As chaves aceitas vem das mesmas listas publicas que a tela usa.
                if (!Naturezas.Any(x => x.Key == this.Evento.Natureza))
                {
                    return new MensagemInformativa_Exception("Escolha a natureza do evento.");
                }

                if (!Sinais.Any(x => x.Key == this.Evento.Sinal))
                {
                    return new MensagemInformativa_Exception("Escolha se o evento soma ou abate.");
                }

                if (!Unidades.Any(x => x.Key == this.Evento.Unidade))
                {
                    return new MensagemInformativa_Exception("Escolha a unidade do evento.");
                }

                if (this.Evento.Exige_Horario && this.Evento.Unidade != "H")
                {
                    return new MensagemInformativa_Exception("Exigir horário só vale para unidade Hora.");
                }

                // Exigir tecnico ou horario so vale para natureza 'L'.
                if ((this.Evento.Exige_Horario || this.Evento.Exige_Tecnico) && this.Evento.Natureza != "L")
                {
                    return new MensagemInformativa_Exception("Exigir técnico ou horário só vale para evento por lançamento.");
                }

                // Atendimento no local exige horario.
                if (this.Evento.Atendimento_Local && !this.Evento.Exige_Horario)
                {
                    return new MensagemInformativa_Exception("Atendimento no local só vale para evento que exige hora inicial e final.");
                }

                if (this.Evento.Ordem < 0)
                {
                    return new MensagemInformativa_Exception("A ordem não pode ser negativa.");
                }

                // Varredura por @PALAVRA: o texto so aceita o MES, o ANO, o PARCELA e o TOTAL_PARCELAS.
                foreach (Match lntOcorrencia in Regex.Matches(this.Evento.Texto_Modelo, @"@\w*"))
                {
                    if (!Variaveis.Contains(lntOcorrencia.Value.ToUpper()))
                    {
                        return new MensagemInformativa_Exception("O texto da fatura usa " + lntOcorrencia.Value + ", que não existe. Variáveis aceitas: " + string.Join(", ", Variaveis) + ".");
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Valida o tamanho de um dos campos de texto do evento.
        /// </summary>
        static Exception _Validar_Tamanho(string sCampo, string sValor, int iTamanho)
        {
            var iContagem = (sValor ?? string.Empty).Trim().Length;
            if (iContagem > iTamanho)
            {
				return new MensagemInformativa_Exception(string.Format("{0} pode ter no máximo {1} caracteres. Hoje tem {2}.", sCampo, iTamanho, iContagem));
            }

            return null;
        }

        /// <summary>
        /// Valida e grava pelos metodos da classe de objeto: Inserir na inclusao, Atualizar na edicao.
        /// </summary>
        public Exception Gravar()
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o evento.");
                }

                var pntErro = Validar();
                if (pntErro != null) return pntErro;

                // The write uses this class's current connection, whatever connection the event
                // was built with.
                this.Evento.Conexao = this.myConexao;

                if (this.Inclusao)
                {
                    this.Evento.Inserir();
                }
                else
                {
                    this.Evento.Atualizar();
                }

                // After a successful insert, later saves of the same object go through Atualizar.
                this.Inclusao = false;
                return null;
            }
            catch (Exception ex)
            {
                // Procedure rule errors and foreign key errors become informative messages, and
                // any other exception comes back unchanged.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Exclui pela propria classe de objeto. A recusa do banco, pelo RAISERROR (50000) ou pela chave estrangeira
        /// (547), volta como mensagem informativa.
        /// </summary>
        public Exception Excluir()
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir o evento.");
                }

                // An event still being included has no row to delete.
                if (this.Evento == null || this.Inclusao)
                {
                    return new MensagemInformativa_Exception("Não há evento gravado em edição.");
                }

                this.Evento.Conexao = this.myConexao;
                this.Evento.Excluir();
                // Cleared so that a second Excluir or a Gravar reports that nothing is in edit
                // instead of acting on the deleted row.
                this.Evento = null;

                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Looks at the exception and its direct inner exception only; deeper nesting is not
            // translated.
            var sqlEx = ex as SqlException ?? ex?.InnerException as SqlException;
            if (sqlEx == null) return null;

            if (sqlEx.Number == cntErro_Regra_SP)
            {
                // The text raised by the procedure reaches the user as written.
                return new MensagemInformativa_Exception(sqlEx.Message);
            }

            if (sqlEx.Number == cntErro_FK)
            {
                return new MensagemInformativa_Exception("O banco recusou a exclusão porque o evento está em uso. Inative o evento no lugar de excluir.");
            }

            return null;
        }
    }
}
