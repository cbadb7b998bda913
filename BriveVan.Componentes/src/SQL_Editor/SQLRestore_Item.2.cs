using System;
using System.Collections.Generic;
using System.Linq;
namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Item editável mostrado no grid de backups da aba de restauração.
    /// Carrega também os arquivos lógicos, a compatibilidade do backup e a camada elevada.
    /// </summary>
    public class SQLRestore_Item {
        // =====================================================================
        // Situações possíveis do item no momento da leitura do backup
        // =====================================================================
        public const string cntSituacao_Nova = "Nova";
        /// <summary>
        /// These texts are compared by Pronto_Para_Restaurar, so changing the text of Nova or
        /// Substituir changes which items can be restored.
        /// </summary>
        public const string cntSituacao_Substituir = "Substituir";
        public const string cntSituacao_Invalida = "Inválida";
        public const string cntSituacao_Em_Uso = "Em uso";
        public const string cntSituacao_Bloqueada = "Bloqueada";

        // =====================================================================
        // Resultados possíveis depois da execução
        // =====================================================================
        public const string cntResultado_Aguardando = "Aguardando";
        public const string cntResultado_Restaurando = "Restaurando";
        public const string cntResultado_Concluida = "Concluída";
        public const string cntResultado_Concluida_Aviso = "Concluída com aviso";
        public const string cntResultado_Erro = "Erro";
        public const string cntResultado_Nao_Executada = "Não executada";

        /// <summary>
        /// Um arquivo lógico (.mdf/.ndf/.ldf) encontrado dentro do backup.
        /// </summary>
        public class Arquivo_Logico {
            public string Nome_Logico { get; set; } = string.Empty;
            public string Caminho_Original { get; set; } = string.Empty;
            /// <summary>
            /// Arquivos_Descricao counts only "D" and "L", in upper case.
            /// </summary>
            public string Tipo { get; set; } = string.Empty;  // D = Data, L = Log
        }

        // =====================================================================
        // Dados lidos de cada backup (.bak ou .diff)
        // =====================================================================

        /// <summary>
        /// Nome original do banco guardado dentro do backup.
        /// </summary>
        public string Base_Origem { get; set; } = string.Empty;

        /// <summary>
        /// Nome editável mostrado ao usuário na coluna Destino.
        /// </summary>
        public string Base_Destino { get; set; } = string.Empty;

        public DateTime? Data_Backup { get; set; }

        public string Versao_Backup { get; set; } = string.Empty;

        public int Compat_Backup { get; set; } = 0;
        /// <summary>
        /// Recomputed on every read from Compat_Backup, so it never falls out of step with the
        /// value.
        /// </summary>
        public string Compat_Descricao => SQLRestore.Descrever_Compat(Compat_Backup);

        public string Arquivos_Descricao {
            get {
                // An empty list gives an empty text, not "0 dados, 0 log".
                if (Arquivos_Logicos.Count == 0)
                    return string.Empty;

                // Types are compared case-sensitively. Any type other than "D" or "L" is counted
                // as other. Example: D, D, L, F gives "2 dados, 1 log, 1 outros".
                int dados = Arquivos_Logicos.Count(a => a.Tipo == "D");
                int logs = Arquivos_Logicos.Count(a => a.Tipo == "L");
                int outros = Arquivos_Logicos.Count - dados - logs;

                string s = string.Format("{0} dados, {1} log", dados, logs);
                if (outros > 0)
                    s += string.Format(", {0} outros", outros);
                return s;
            }
        }

        public int Posicao { get; set; } = 0;

        /// <summary>
        /// Última gravação do banco. Fica null quando o backup não informa a data.
        /// </summary>
        public DateTime? Ultima_Gravacao {
            get => myUltima_Gravacao;
            set => myUltima_Gravacao = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? myUltima_Gravacao = null;

        /// <summary>
        /// Ultima_Gravacao formatada para exibir ao usuário.
        /// </summary>
        public string Ultima_Gravacao_Descricao { get; set; } = string.Empty;

        public bool Gravacao_Recente { get; set; } = false;

        public string Situacao { get; set; } = string.Empty;
        public string Resultado { get; set; } = string.Empty;
        public string Duracao { get; set; } = string.Empty;
        public string Mensagem_Execucao { get; set; } = string.Empty;
        public bool Executado_Com_Sucesso { get; set; } = false;

        public bool Leitura_Ok { get; set; } = false;
        /// <summary>
        /// Only items read without error, not yet restored, and marked as new or replace can be
        /// restored. Invalid, in-use and blocked items are excluded.
        /// </summary>
        public bool Pronto_Para_Restaurar {
            get {
                return Leitura_Ok
                    && !Executado_Com_Sucesso
                    && (Situacao == cntSituacao_Nova || Situacao == cntSituacao_Substituir);
            }
        }

        public int Versao_Major_Backup { get; set; } = 0;
        public bool Elevar_Compat { get; set; } = false;
        public string Arquivo { get; set; } = string.Empty;

        public string Mensagem { get; set; } = string.Empty;
        public string Mensagem_Leitura { get; set; } = string.Empty;

        /// <summary>
        /// Lista de arquivos lógicos que o backup guarda.
        /// </summary>
        public List<Arquivo_Logico> Arquivos_Logicos { get; } = new List<Arquivo_Logico>();
    }
}
