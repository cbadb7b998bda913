using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.SQL_Editor
{
    public class SQLRestore_Item
    {
        /// <summary>
        /// Values of Situacao. Only Nova and Substituir let Pronto_Para_Restaurar return true. Any
        /// other value keeps the item out of the restore.
        /// </summary>
        public const string cntSituacao_Nova = "Nova";
        public const string cntSituacao_Substituir = "Substituir";
        public const string cntSituacao_Invalida = "Inválida";
        public const string cntSituacao_Em_Uso = "Em uso";
        public const string cntSituacao_Bloqueada = "Bloqueada";

        /// <summary>
        /// Values of Resultado, kept as display text. Values are compared as plain strings, so any
        /// spelling change alters the match.
        /// </summary>
        public const string cntResultado_Aguardando = "Aguardando";
        public const string cntResultado_Restaurando = "Restaurando";
        public const string cntResultado_Concluida = "Concluída";
        public const string cntResultado_Concluida_Aviso = "Concluída com aviso";
        public const string cntResultado_Erro = "Erro";
        public const string cntResultado_Nao_Executada = "Não executada";

        /// <summary>
        /// Data gravada no próprio backup (header do arquivo).
        /// </summary>
        public DateTime? Data_Backup { get; set; }

        /// <summary>
        /// Nível de compatibilidade do header do backup.
        /// </summary>
        public int Compat_Backup { get; set; }

        /// <summary>
        /// Descrição amigável do nível de compatibilidade do backup.
        /// </summary>
        public string Compat_Descricao
        {
            get
            {
                return SQLRestore.Descrever_Compat(Compat_Backup);
            }
        }

        /// <summary>
        /// Indica se o usuário marcou a base destino para ser elevada ao nível de
        /// compatibilidade do backup antes de restaurar.
        /// </summary>
        public bool Elevar_Compat { get; set; }

        /// <summary>
        /// Resumo curto dos arquivos lógicos contidos no backup ("1 dados, 1 log").
        /// </summary>
        public string Arquivos_Descricao
        {
            get
            {
                // With no logical files the summary is empty rather than "0 dados, 0 log".
                if (Arquivos_Logicos.Count == 0)
                {
                    return string.Empty;
                }
                // Tipo is matched exactly against "D" and "L", and any other value, lowercase
                // included, counts as other. Example: types D, D, L, F give "2 dados, 1 log, 1
                // outros".
                int nDados = Arquivos_Logicos.Count(a => a.Tipo == "D");
                int nLog = Arquivos_Logicos.Count(a => a.Tipo == "L");
                int nOutros = Arquivos_Logicos.Count - nDados - nLog;
                string sResumo = string.Format("{0} dados, {1} log", nDados, nLog);
                if (nOutros > 0)
                {
                    sResumo += string.Format(", {0} outros", nOutros);
                }
                return sResumo;
            }
        }

        /// <summary>
        /// Última gravação lógica do banco dentro do backup.
        /// </summary>
        public DateTime? Ultima_Gravacao { get; set; }

        /// <summary>
        /// Descrição amigável da última gravação lógica para UI.
        /// </summary>
        public string Ultima_Gravacao_Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Indica se a última gravação lógica do banco está próxima da data do backup.
        /// </summary>
        public bool Gravacao_Recente { get; set; }

        /// <summary>
        /// Resultado da execução do restore: Aguardando, Restaurando, Concluída, Concluída com aviso, Erro ou Não executada.
        /// </summary>
        public string Resultado { get; set; } = string.Empty;

        /// <summary>
        /// Duração formatada da execução.
        /// </summary>
        public string Duracao { get; set; } = string.Empty;

        /// <summary>
        /// Situação prévia do restore ao atualizar a seleção.
        /// </summary>
        public string Situacao { get; set; } = string.Empty;

        /// <summary>
        /// Arquivo .bak.
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;

        /// <summary>
        /// Banco de origem dentro do backup.
        /// </summary>
        public string Base_Origem { get; set; } = string.Empty;

        /// <summary>
        /// Banco de destino no servidor atual.
        /// </summary>
        public string Base_Destino { get; set; } = string.Empty;

        /// <summary>
        /// Versão do SQL Server que criou o backup.
        /// </summary>
        public string Versao_Backup { get; set; } = string.Empty;

        /// <summary>
        /// Major do SQL Server que gerou o backup.
        /// </summary>
        public int Versao_Major_Backup { get; set; }

        /// <summary>
        /// Indica se a leitura do arquivo foi bem-sucedida.
        /// </summary>
        public bool Leitura_Ok { get; set; }

        /// <summary>
        /// Indica se a execução de RESTORE desta leitura terminou com sucesso.
        /// </summary>
        public bool Executado_Com_Sucesso { get; set; }

        /// <summary>
        /// Mensagem da última tentativa de restore.
        /// </summary>
        public string Mensagem_Execucao { get; set; } = string.Empty;

        /// <summary>
        /// Mensagem preferencial para exibição no grid.
        /// </summary>
        public string Mensagem { get; set; } = string.Empty;

        /// <summary>
        /// Mensagem de leitura do backup.
        /// </summary>
        public string Mensagem_Leitura { get; set; } = string.Empty;

        public int Posicao { get; set; }

        /// <summary>
        /// Get-only and created with the item, so it is never null. Callers fill it in place.
        /// </summary>
        public List<Arquivo_Logico> Arquivos_Logicos { get; } = new List<Arquivo_Logico>();

        /// <summary>
        /// True only when the header was read, the item is not marked as successfully restored, and
        /// Situacao is Nova or Substituir.
        /// </summary>
        public bool Pronto_Para_Restaurar
        {
            get
            {
                // Once Executado_Com_Sucesso is set, the item is never ready again, whatever its
                // Situacao.
                if (!Leitura_Ok || Executado_Com_Sucesso)
                {
                    return false;
                }

                return Situacao == cntSituacao_Nova || Situacao == cntSituacao_Substituir;
            }
        }

        public class Arquivo_Logico
        {
            public string Nome_Logico { get; set; } = string.Empty;
            public string Caminho_Original { get; set; } = string.Empty;
            public string Tipo { get; set; } = string.Empty;
        }
    }
}
