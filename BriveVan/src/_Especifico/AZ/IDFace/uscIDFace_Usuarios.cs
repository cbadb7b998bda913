/*
 * Manages the users stored on an iDFace device through clsIDFace_Service: lists them in a grid,
 * shows the focused user in a detail panel, and creates, edits, deletes, enrols faces remotely and
 * imports employees from a stored procedure. LoadUsersTabAsync fetches users, the ids that have a
 * photo and the group map, merges them into _users, and RefreshUsersGrid copies that list into a
 * DataTable bound to the grid. A change of focus fills the panel from _users and then fetches the
 * picture. The host sets Service and IsConnected, calls Carregar, and may call Criar_Ribbon to add
 * import and close buttons to its own ribbon page. Long operations set _usrOperationActive, which
 * both the focus handler and Gerenciar_Ribbon read, and _usrIsNew decides whether Save creates or
 * modifies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan._Especifico.AZ.IDFace;

/// <summary>
/// ToolboxItem(false) keeps the control out of the designer toolbox, so it is placed from code.
/// </summary>
[ToolboxItem(false)]
public class uscIDFace_Usuarios : UserControl
{
    /// <summary>
    /// Set to the embedded ribbon in the constructor. Gerenciar_Ribbon finds its buttons through it
    /// and does nothing while it is null.
    /// </summary>
    private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

    /// <summary>
    /// Set by the host. Every device call goes through it, and each action returns at once while it
    /// is null.
    /// </summary>
    public clsIDFace_Service Service { get; set; }
    /// <summary>
    /// Set by the host, not by this control, and it gates loading, every action and the button
    /// states. Changing it does not refresh the buttons by itself, so Carregar or Gerenciar_Ribbon
    /// must run afterwards.
    /// </summary>
    public bool IsConnected { get; set; }

    private bool myCarregado;
    /// <summary>
    /// The in-memory list of device users, replaced as a whole by each load. The detail panel and
    /// the delete and enrol confirmations look users up here by Id, while the grid shows a
    /// DataTable copy.
    /// </summary>
    private List<clsIDFace_UserRecord> _users = new();
    /// <summary>
    /// True from Novo until a successful Save. Focusing an existing row also clears it.
    /// </summary>
    private bool _usrIsNew;
    /// <summary>
    /// The busy flag shared by face enrolment and import. While it is set, the ribbon actions are
    /// disabled and focus changes do not reload the detail panel.
    /// </summary>
    private bool _usrOperationActive;
    /// <summary>
    /// Created by Criar_Ribbon on the host's page. Gerenciar_Ribbon treats null as not created yet.
    /// </summary>
    private BarButtonItem _btnImportarColaboradores;

    private IContainer components;
    private DevExpress.XtraGrid.GridControl gridControl_Usuarios;
    private GridView gridView_Usuarios;
    private GridColumn gridColumn_Id;
    private GridColumn gridColumn_Name;
    private GridColumn gridColumn_Registration;
    private GridColumn gridColumn_Departament;
    private GridColumn gridColumn_HasPhoto;
    private PanelControl panelControl_Detalhe;
    private PictureEdit pictureEdit_FotoDetalhe;
    private LabelControl labelControl_Id;
    private TextEdit textEdit_Id;
    private LabelControl labelControl_Nome;
    private TextEdit textEdit_Nome;
    private LabelControl labelControl_Matricula;
    private TextEdit textEdit_Matricula;
    private LabelControl labelControl_Departamento;
    private SpinEdit spinEdit_Departamento;
    private LabelControl labelControl_CaminhoFoto;
    private TextEdit textEdit_CaminhoFoto;
    private SimpleButton simpleButton_SelecionarFoto;
    private LabelControl labelControl_Status;
    private RibbonControl ribbonControl_Acoes;
    private RibbonPage ribbonPage_Acoes;
    private RibbonPageGroup ribbonPageGroup_Acoes;
    private BarButtonItem barButtonItem_Atualizar;
    private BarButtonItem barButtonItem_Novo;
    private BarButtonItem barButtonItem_Salvar;
    private BarButtonItem barButtonItem_Excluir;
    private BarButtonItem barButtonItem_CadastrarFace;

    /// <summary>
    /// Handlers are wired after InitializeComponent because the items only exist from then on. The
    /// photo button's Click is wired inside InitializeComponent itself.
    /// </summary>
    public uscIDFace_Usuarios()
    {
        InitializeComponent();

        // Gerenciar_Ribbon searches this ribbon by item name, so it must be assigned before any
        // call to that method.
        myRibbonControl = ribbonControl_Acoes;

        barButtonItem_Atualizar.ItemClick += BtnAtualizar_ItemClick;
        barButtonItem_Novo.ItemClick += BtnNovo_ItemClick;
        barButtonItem_Salvar.ItemClick += BtnSalvar_ItemClick;
        barButtonItem_Excluir.ItemClick += BtnExcluir_ItemClick;
        barButtonItem_CadastrarFace.ItemClick += BtnCadastrarFace_ItemClick;

        gridView_Usuarios.FocusedRowChanged += (_, _) =>
        {
            // While an enrolment or import runs, focus changes are ignored, so the reload and
            // reselect at the end cannot overwrite the detail panel or the photo just fetched.
            if (!_usrOperationActive) _ = Grid_SelectionChanged_Async();
        };

        // Selection only refreshes the buttons. Loading the detail panel follows focus, through
        // the handler above.
        gridView_Usuarios.SelectionChanged += (_, _) => Gerenciar_Ribbon();
    }

    // ── CARREGAR ──────────────────────────────────────────────────────────────

    public void Carregar()
    {
        // Runs once because it attaches the RowCellStyle handler, which would otherwise be added
        // again on every call.
        if (!myCarregado) Inicializar_Componentes();
        // Set after the first pass so that later calls skip the grid setup.
        myCarregado = true;
        // Runs on every call so the buttons reflect an IsConnected the host may have changed since
        // the last call.
        Gerenciar_Ribbon();
        // Loads only while the list is empty, so showing the control again keeps the current data.
        // Atualizar forces a reload.
        if (IsConnected && _users.Count == 0)
            _ = LoadUsersTabAsync();
    }

    // ── INICIALIZAR COMPONENTES ───────────────────────────────────────────────

    private void Inicializar_Componentes()
    {
        // Configurar grid
        var atributos = new GridView_Atributos
        {
            Editavel                   = DefaultBoolean.False,
            Quebrar_Linha_Header       = DefaultBoolean.False,
            Quebrar_Linha_Row          = false,
            Exibir_Auto_Filtro         = DefaultBoolean.True,
            Exibir_Indicador_Registro  = DefaultBoolean.False,
            Exibir_Linhas_Horizontais  = DefaultBoolean.True,
            Exibir_Linhas_Verticais    = DefaultBoolean.True,
            Exibir_Linhas_Zebradas     = DefaultBoolean.True,
            Exibir_Rodape              = DefaultBoolean.False,
            Exibir_Painel_Agrupamento  = DefaultBoolean.False,
            Exibir_Checkbox_Selecao    = false,
            Exibir_Foco_Na_Selecao     = true,
            Exibir_Painel_Busca        = true,
        };
        // Applies the attribute set above to the view once, before any data is bound.
        gridView_Usuarios.CALTARIX_Ajustar_UI(atributos);

        // Tinta verde na coluna "HasPhoto" para linhas com foto
        gridView_Usuarios.RowCellStyle += (_, e) =>
        {
            // The handler fires for every painted cell, so cells of other columns leave at once.
            if (e.Column.FieldName != "HasPhoto") return;

            var hasPhoto = Convert.ToBoolean(gridView_Usuarios.GetRowCellValue(e.RowHandle, "HasPhoto"));
            if (hasPhoto)
            {
                // Rows without a photo keep the default appearance. Only the HasPhoto cell of a
                // row with a photo turns green and bold.
                e.Appearance.ForeColor = Color.FromArgb(21, 87, 36);
                e.Appearance.Font      = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        };
    }

    // ── CARREGAR À DEMANDA ────────────────────────────────────────────────────

    private async Task LoadUsersTabAsync()
    {
        // This precondition returns without touching the status label.
        if (Service == null || !IsConnected) return;
        Definir_Status("Carregando…", working: true);
        try
        {
            // With None the load never asks for cancellation itself. The catch below still
            // swallows a cancellation raised by the service and leaves the status at
            // "Carregando…".
            var ct = CancellationToken.None;

            // The three requests run one after another, not in parallel, and _users is replaced as
            // soon as the first one returns.
            _users = await Service.GetUsersAsync(ct);
            // Holds the ids of users that have a photo. It is only tested with Contains below.
            var withPhoto = await Service.GetUsersWithPhotoAsync(ct);
            var groups    = await Service.GetAllUserGroupsAsync(ct); // Id → Departament em memória

            // Marca quais usuários têm foto e atribui Departament
            foreach (var u in _users)
            {
                // HasPhoto is recomputed on every load. A user missing from the group map keeps
                // whatever Departament GetUsersAsync gave it.
                u.HasPhoto = withPhoto.Contains(u.Id);
                if (groups.TryGetValue(u.Id, out var dept))
                    u.Departament = dept;
            }

            // The grid is rebuilt only after all three results are merged into _users.
            RefreshUsersGrid();
            // With 12 users, for example, the label reads "12 usuário(s) carregado(s)." in the
            // success colour.
            Definir_Status($"{_users.Count} usuário(s) carregado(s).");
        }
        catch (OperationCanceledException) { }
        catch (Exception ex) { Definir_Status($"Erro: {ex.Message}", error: true); }
    }

    /// <summary>
    /// Replaces the grid source with a new DataTable built from _users. Focus and selection are not
    /// carried over, which is why Save and enrolment call SelectUserRow after reloading.
    /// </summary>
    private void RefreshUsersGrid()
    {
        // The rebuild always runs on the UI thread, whichever thread calls it.
        if (InvokeRequired) { Invoke(new Action(RefreshUsersGrid)); return; }

        // BeginUpdate and EndUpdate hold back repainting while the source is swapped, and the
        // finally keeps them paired if building the table throws.
        gridControl_Usuarios.BeginUpdate();
        try
        {
            // Selection is cleared before the swap so that no stale selection survives the rebind.
            gridView_Usuarios.ClearSelection();

            // Bind via DataTable — evita erros de binding com extension properties
            var dt = new System.Data.DataTable();
            // These names must match the grid columns' FieldName and the strings read with
            // GetRowCellValue and in RowCellStyle.
            dt.Columns.Add("Id",           typeof(long));
            dt.Columns.Add("Name",         typeof(string));
            dt.Columns.Add("Registration", typeof(string));
            dt.Columns.Add("Departament",  typeof(int));
            dt.Columns.Add("HasPhoto",     typeof(bool));

            // Rows keep the order of _users as the service returned it, until the user sorts the
            // view.
            foreach (var u in _users)
                dt.Rows.Add(u.Id, u.Name, u.Registration, u.Departament, u.HasPhoto);

            gridControl_Usuarios.DataSource = dt;
        }
        finally
        {
            gridControl_Usuarios.EndUpdate();
        }
    }

    /// <summary>Posiciona a seleção em uma linha pelo UserId.</summary>
    private void SelectUserRow(long userId)
    {
        // The lookup reads the view and changes its focus, so it runs on the UI thread.
        if (InvokeRequired)
        {
            Invoke(new Action(() => SelectUserRow(userId)));
            return;
        }
        // Scans only the rows the view currently shows. A user hidden by the auto-filter or search
        // panel is not focused.
        for (var i = 0; i < gridView_Usuarios.RowCount; i++)
        {
            // Handles 0 to RowCount-1 are the rows in display order, so a sort or filter changes
            // which handle matches.
            var rowId = gridView_Usuarios.GetRowCellValue(i, "Id");
            // Goes through ToString and TryParse so the match works whatever numeric type the cell
            // holds.
            if (rowId != null && long.TryParse(rowId.ToString(), out var id) && id == userId)
            {
                // When focus actually changes, this raises FocusedRowChanged, which refills the
                // detail panel unless the busy flag is set.
                gridView_Usuarios.FocusedRowHandle = i;
                return;
            }
        }
    }

    /// <summary>
    /// Fills the detail panel for the focused row and then fetches its picture. The Id comes from
    /// the grid, but name, registration and department come from _users, so the panel shows the
    /// in-memory record.
    /// </summary>
    private async Task Grid_SelectionChanged_Async()
    {
        var row = gridView_Usuarios.FocusedRowHandle;
        var hasRow = row >= 0;
        // Called before the early return so the buttons follow the focus even when no row is
        // focused.
        Gerenciar_Ribbon();
        if (!hasRow) return;

        // This and the next guards stop without clearing the panel, so the previous user's fields
        // stay on screen when the row has no usable Id or is not in _users.
        var objId = gridView_Usuarios.GetRowCellValue(row, "Id");
        if (objId == null) return;
        if (!long.TryParse(objId.ToString(), out var id)) return;

        var u = _users.FirstOrDefault(x => x.Id == id);
        if (u == null) return;

        // Focusing an existing row leaves new-user mode, so a later Save modifies this user
        // instead of creating one.
        _usrIsNew = false;
        textEdit_Id.Text        = u.Id.ToString();
        textEdit_Nome.Text      = u.Name;
        textEdit_Matricula.Text = u.Registration;
        // Clamped to the spin range 1..9999, so a Departament of 0 shows as 1. Saving without
        // touching the field then writes 1.
        spinEdit_Departamento.Value = Math.Max(
            spinEdit_Departamento.Properties.MinValue,
            Math.Min(spinEdit_Departamento.Properties.MaxValue, u.Departament));
        // Cleared so a file chosen for one user is not uploaded with the next user saved.
        textEdit_CaminhoFoto.Text = "";

        if (!_usrOperationActive)
        {
            // Clears the previous message before the photo request starts.
            labelControl_Status.Text = "";
            // Awaited here so its exceptions stay inside LoadUserDetailPhotoAsync. The focus
            // handler discards this method's task.
            await LoadUserDetailPhotoAsync(id);
        }
    }

    /// <summary>
    /// Fetches one user's picture for the detail editor. Any exception from the request or the
    /// update is swallowed, and the picture shown before is kept.
    /// </summary>
    private async Task LoadUserDetailPhotoAsync(long userId)
    {
        if (Service == null) return;
        try
        {
            byte[] bytes = await Service.GetUserPictureAsync((int)userId, CancellationToken.None);
            // The await may resume off the UI thread, so the picture update is marshalled.
            if (InvokeRequired) { Invoke(new Action(() => Atualizar_Foto_Detalhe(bytes))); return; }
            Atualizar_Foto_Detalhe(bytes);
        }
        catch { /* silencia */ }
    }

    /// <summary>
    /// Must run on the UI thread. LoadUserDetailPhotoAsync marshals before calling it, and the
    /// enrolment handler calls it after an await on the UI context.
    /// </summary>
    private void Atualizar_Foto_Detalhe(byte[] bytes)
    {
        // The old image is disposed only after the control holds its replacement, never while
        // still shown. A picture that fails to decode leaves the control empty.
        var oldImg = pictureEdit_FotoDetalhe.Image;
        // Null or zero-length bytes mean no picture, and the editor then shows its NullText, "Sem
        // foto".
        if (bytes != null && bytes.Length > 0)
        {
            try
            {
                using var ms = new MemoryStream(bytes);
                pictureEdit_FotoDetalhe.Image = Image.FromStream(ms);
            }
            catch { pictureEdit_FotoDetalhe.Image = null; }
        }
        else
        {
            pictureEdit_FotoDetalhe.Image = null;
        }
        oldImg?.Dispose();
    }

    /// <summary>
    /// Forces a reload even when _users already holds data, which Carregar would skip.
    /// </summary>
    private void BtnAtualizar_ItemClick(object sender, ItemClickEventArgs e)
    {
        _ = LoadUsersTabAsync();
    }

    private void BtnNovo_ItemClick(object sender, ItemClickEventArgs e)
    {
        _usrIsNew = true;
        // Save relies on _usrIsNew, not on this text. Excluir and Cadastrar Face fail to parse it
        // and ask for a user to be selected.
        textEdit_Id.Text        = "(automático)";
        textEdit_Nome.Text      = "";
        textEdit_Matricula.Text = "";
        // 1 is the spin editor's minimum, and the import also uses it as its fallback department.
        spinEdit_Departamento.Value = 1;
        textEdit_CaminhoFoto.Text   = "";
        // The old image is disposed after the editor lets go of it, in the same order as in
        // Atualizar_Foto_Detalhe.
        var oldImg = pictureEdit_FotoDetalhe.Image;
        pictureEdit_FotoDetalhe.Image = null;
        oldImg?.Dispose();
        // The working colour is used because this line gives an instruction, not a result.
        Definir_Status("Preencha nome e matrícula, depois clique Salvar.", working: true);
        gridView_Usuarios.ClearSelection();
        Gerenciar_Ribbon();
        // Focus goes to the name field because the name is the only required input.
        textEdit_Nome.Focus();
    }

    /// <summary>
    /// Creates or modifies according to _usrIsNew, uploads a chosen photo, sets the group, then
    /// reloads and reselects the saved user. It is async void, so every failure has to be caught
    /// inside.
    /// </summary>
    private async void BtnSalvar_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (Service == null || !IsConnected) return;

        // Values are trimmed before sending, so a name of only spaces counts as empty.
        var name       = textEdit_Nome.Text.Trim();
        var reg        = textEdit_Matricula.Text.Trim();
        // The spin value always lies within 1..9999, so the cast to int cannot overflow.
        var dept       = (int)spinEdit_Departamento.Value;

        // Only the name is validated, and an empty registration is sent as it is.
        if (string.IsNullOrEmpty(name))
        { Definir_Status("Nome é obrigatório.", error: true); return; }

        Definir_Status("Salvando…", working: true);
        var ct = CancellationToken.None;
        try
        {
            long savedId;

            if (_usrIsNew)
            {
                // Create takes no department. The group is set afterwards through
                // SetUserGroupAsync, as for modified users.
                savedId = await Service.CreateUserAsync(name, reg, ct);
                // A negative id is how CreateUserAsync signals failure.
                if (savedId < 0)
                { Definir_Status("Erro ao criar usuário.", error: true); return; }
            }
            else
            {
                // The Id box is read-only and filled from the focused row, so this takes the
                // record last shown in the panel.
                if (!long.TryParse(textEdit_Id.Text, out var id))
                { Definir_Status("ID inválido.", error: true); return; }
                savedId = id;
                // A false result stops before the photo and group are written.
                if (!await Service.ModifyUserAsync(id, name, reg, ct))
                { Definir_Status("Erro ao salvar alterações.", error: true); return; }
            }

            // Upload de foto se selecionada
            if (!string.IsNullOrEmpty(textEdit_CaminhoFoto.Text) && File.Exists(textEdit_CaminhoFoto.Text))
            {
                // A path that no longer exists is skipped by the check above without any message.
                // The file is read on a pool thread.
                var photoBytes = await Task.Run(() => File.ReadAllBytes(textEdit_CaminhoFoto.Text));
                await Service.SetUserPhotoAsync(savedId, photoBytes, ct);
            }

            // A group failure does not undo the save. It is reported as a warning appended to the
            // success message.
            var ok = await Service.SetUserGroupAsync(savedId, dept, ct);

            // _usrIsNew is read here, before it is cleared below, so the message matches the
            // branch that ran.
            var msg = _usrIsNew
                ? $"Usuário criado com ID {savedId}."
                : "Usuário atualizado.";
            // A new user saved as ID 15 whose group call fails, for example, shows "Usuário criado
            // com ID 15. ⚠️ Falha ao definir grupo…" in the error colour.
            Definir_Status(ok ? msg : $"{msg} ⚠\uFE0F Falha ao definir grupo — verifique o log.",
                          error: !ok);

            // Cleared so a second Save on the same record modifies it instead of creating another
            // user.
            _usrIsNew = false;
            // The reload rebuilds the grid, and SelectUserRow then refocuses the saved user, which
            // refills the panel and fetches its photo.
            await LoadUsersTabAsync();
            SelectUserRow(savedId);
        }
        catch (OperationCanceledException) { }
        catch (Exception ex) { Definir_Status($"Erro: {ex.Message}", error: true); }
    }

    /// <summary>
    /// Deletes, after confirmation, the user whose Id sits in the detail panel. The Id box decides
    /// which user, not the grid focus.
    /// </summary>
    private async void BtnExcluir_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (Service == null || !IsConnected) return;

        // Rejects zero, negative ids and the "(automático)" placeholder.
        if (!long.TryParse(textEdit_Id.Text, out var id) || id <= 0)
        { Definir_Status("Selecione um usuário para excluir.", error: true); return; }

        // Falls back to "ID n" when the user is not in the loaded list.
        var user = _users.FirstOrDefault(u => u.Id == id);
        var name = user?.Name ?? $"ID {id}";

        // Any answer other than Yes, closing the box included, cancels the deletion.
        if (XtraMessageBox.Show(
                $"Excluir o usuário \"{name}\"?\nEsta ação não pode ser desfeita.",
                "Confirmar exclusão",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) != DialogResult.Yes)
            return;

        Definir_Status("Excluindo…", working: true);
        var ct = CancellationToken.None;
        try
        {
            // A false result leaves the panel as it was and only reports the error.
            if (await Service.DeleteUserAsync(id, ct))
            {
                Definir_Status($"Usuário \"{name}\" excluído.");
                // Only Id, name, registration and picture are cleared. The department and photo
                // path fields keep their values.
                textEdit_Id.Text        = "";
                textEdit_Nome.Text      = "";
                textEdit_Matricula.Text = "";
                var oldImg = pictureEdit_FotoDetalhe.Image;
                pictureEdit_FotoDetalhe.Image = null;
                oldImg?.Dispose();
                await LoadUsersTabAsync();
            }
            else
            {
                Definir_Status("Erro ao excluir usuário.", error: true);
            }
        }
        catch (OperationCanceledException) { }
        catch (Exception ex) { Definir_Status($"Erro: {ex.Message}", error: true); }
    }

    /// <summary>
    /// Starts remote face enrolment on the device for the user in the detail panel, polls for the
    /// picture the device stored, and then reloads the list.
    /// </summary>
    private async void BtnCadastrarFace_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (Service == null || !IsConnected) return;

        if (!long.TryParse(textEdit_Id.Text, out var id) || id <= 0)
        { Definir_Status("Selecione um usuário para cadastrar a face.", error: true); return; }

        var user = _users.FirstOrDefault(u => u.Id == id);
        var name = user?.Name ?? $"ID {id}";

        if (XtraMessageBox.Show(
                $"Iniciar cadastro remoto de face para \"{name}\"?\n\n" +
                "O iDFace mostrará um countdown — peça à pessoa que olhe para o dispositivo.\n\n" +
                "(O polling de eventos continuará em background.)",
                "Cadastro de face",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Information) != DialogResult.OK)
            return;

        // Disables every ribbon action and suppresses the detail reload until the finally block
        // clears it.
        _usrOperationActive = true;
        Gerenciar_Ribbon();
        Definir_Status("Aguardando cadastro facial no dispositivo…", working: true);

        var ct = CancellationToken.None;
        try
        {
            // Returns a success flag and a detail text that is shown on failure. The return inside
            // try still runs the finally.
            var (ok, detail) = await Service.RemoteEnrollAsync(id, ct);
            if (!ok)
            {
                Definir_Status($"Falha: {detail}  —  verifique o log.", error: true);
                return;
            }

            // Tenta buscar a foto com até 3 tentativas (dispositivo pode demorar a gravar)
            byte[] photoBytes = null;
            // Three attempts with one second between them and no wait after the last, so at most
            // about two seconds of delay besides the requests themselves.
            for (var attempt = 1; attempt <= 3; attempt++)
            {
                Definir_Status($"Buscando foto… tentativa {attempt}/3", working: true);
                // The cache entry is dropped on each attempt so the picture is read from the
                // device again instead of from a cached copy.
                Service.InvalidatePhotoCache((int)id);
                photoBytes = await Service.GetUserPictureAsync((int)id, ct);
                if (photoBytes != null && photoBytes.Length > 0) break;
                if (attempt < 3) await Task.Delay(1000);
            }

            // Called even when every attempt came back empty, which clears the editor to its "Sem
            // foto" text.
            Atualizar_Foto_Detalhe(photoBytes);
            if (photoBytes != null && photoBytes.Length > 0)
                Definir_Status("Face cadastrada com sucesso! Foto atualizada.");
            else
                Definir_Status("Face cadastrada. Foto ainda não disponível — selecione o usuário novamente para recarregar.");
            // The busy flag is still set here, so the focus change from SelectUserRow does not
            // start a second photo load that would replace the one just shown.
            await LoadUsersTabAsync();
            SelectUserRow(id);
        }
        catch (OperationCanceledException) { Definir_Status("Operação cancelada.", error: true); }
        catch (Exception ex) { Definir_Status($"Erro: {ex.Message}", error: true); }
        finally
        {
            // Reset in finally so the ribbon is re-enabled on success, failure and cancellation
            // alike.
            _usrOperationActive = false;
            Gerenciar_Ribbon();
        }
    }

    /// <summary>
    /// Lets the user choose an image file. The path is kept for the next Save, and a preview
    /// replaces the detail picture.
    /// </summary>
    private void BtnSelecionarFoto_Click(object sender, EventArgs e)
    {
        using var dlg = new OpenFileDialog
        {
            Title  = "Selecionar foto para o usuário",
            Filter = "Imagens|*.jpg;*.jpeg;*.png;*.bmp|Todos os arquivos|*.*",
        };
        // Cancelling keeps the previous path and preview.
        if (dlg.ShowDialog() != DialogResult.OK) return;

        // The path is stored before the preview is tried, so a file that fails to decode is still
        // uploaded by Save.
        textEdit_CaminhoFoto.Text = dlg.FileName;
        // Preview
        try
        {
            var bytes = File.ReadAllBytes(dlg.FileName);
            // The previous image is disposed only if the new one decodes. Otherwise the preview
            // keeps it while the path is still set.
            var oldImg = pictureEdit_FotoDetalhe.Image;
            using var ms = new MemoryStream(bytes);
            pictureEdit_FotoDetalhe.Image = Image.FromStream(ms);
            oldImg?.Dispose();
        }
        catch { /* preview é opcional */ }
    }

    // ── IMPORTAR COLABORADORES ────────────────────────────────────────────────

    private async void BtnImportarFuncionarios_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Reads employees from the database and writes each one to the device, matching existing
        // users by registration, then sets the group and the photo. Progress and a final summary
        // go to the status label.
        if (Service == null || !IsConnected) return;

        if (XtraMessageBox.Show(
                "Importar todos os colaboradores do sistema para o dispositivo iDFace?\n\n" +
                "Colaboradores já cadastrados com a mesma matrícula serão atualizados.",
                "Importar Colaboradores",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) != DialogResult.OK) return;

        // Uses the same busy flag as face enrolment, so the ribbon is disabled and focus changes
        // do not reload the panel during the loop.
        _usrOperationActive = true;
        Gerenciar_Ribbon();
        var ct = CancellationToken.None;
        // ok counts rows written, erros counts rows that threw or failed to create, and fotosFalha
        // counts photos not sent or refused.
        var total = 0; var ok = 0; var erros = 0; var fotosFalha = 0;
        // Marks the application as busy for the whole import. Descansar in the finally ends it.
        Util.Trabalho.Iniciar(true);
        try
        {
            // The stored procedure runs on a worker thread, and the connection is closed even when
            // it throws. Only the first result table is used.
            var dt = await Task.Run(() =>
            {
                var table = new System.Data.DataTable();
                var conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    var sp = new CALTARIX.Stored_Procedure("sp_scIDFace_Usuarios_Carregar_Employee");
                    conn.Carregar_Stored_Procedure(sp);
                    table = sp.Retorno_DataSet.Tables[0];
                }
                finally { conn.Fechar(); }
                return table;
            });

            // The row count is also the denominator of the "i/total" progress text.
            total = dt.Rows.Count;
            // Returning here still runs the finally block, which resets the busy flag and the
            // ribbon.
            if (total == 0) { Definir_Status("Nenhum colaborador retornado pela consulta.", error: true); return; }

            // Busca usuários existentes no dispositivo para criar lookup por matrícula
            var usersNoDispositivo = await Service.GetUsersAsync(ct);

            // Rows are processed one at a time and each device call is awaited, so the status
            // moves forward row by row.
            for (var i = 0; i < total; i++)
            {
                var row = dt.Rows[i];
                // ToString on a DBNull name or registration gives an empty string, so such rows
                // still go through.
                var name      = row["empl_desc"].ToString().Trim();
                var matricula = row["empl_numero_matricula"].ToString().Trim();
                // A null department falls back to 1, the spin editor's minimum.
                var dept      = row["empl_dept_fkey"] != DBNull.Value ? Convert.ToInt32(row["empl_dept_fkey"]) : 1;
                var fotoBytes = row["empl_foto"] != DBNull.Value ? (byte[])row["empl_foto"] : null;

                Definir_Status($"Importando {i + 1}/{total}: {name}…", working: true);
                try
                {
                    // Looks up the device list fetched once before the loop, with an exact,
                    // case-sensitive match on the trimmed registration.
                    var existe = usersNoDispositivo.FirstOrDefault(u => u.Registration == matricula);
                    long userId;

                    if (existe != null)
                    {
                        userId = existe.Id;
                        // An existing user is renamed and keeps its device Id.
                        await Service.ModifyUserAsync(userId, name, matricula, ct);
                    }
                    else
                    {
                        userId = await Service.CreateUserAsync(name, matricula, ct);
                        // continue skips ok++, so a failed create counts only as an error.
                        if (userId < 0) { erros++; continue; }
                    }

                    // A false result here changes no counter. Only an exception moves the row to
                    // erros.
                    await Service.SetUserGroupAsync(userId, dept, ct);

                    if (fotoBytes != null && fotoBytes.Length > 0)
                    {
                        // Verifica assinatura JPEG (FF D8) ou PNG (89 50 4E 47)
                        var isJpeg = fotoBytes.Length >= 2 && fotoBytes[0] == 0xFF && fotoBytes[1] == 0xD8;
                        // Only the first bytes are tested: a buffer starting FF D8 passes as JPEG
                        // and one starting 89 50 4E 47 as PNG, whatever follows.
                        var isPng  = fotoBytes.Length >= 4 && fotoBytes[0] == 0x89 && fotoBytes[1] == 0x50 && fotoBytes[2] == 0x4E && fotoBytes[3] == 0x47;
                        // Bytes that are neither JPEG nor PNG are never sent. They are counted in
                        // the same total as photos the device refused.
                        if (!isJpeg && !isPng) { fotosFalha++; }
                        else if (!await Service.SetUserPhotoAsync(userId, fotoBytes, ct)) { fotosFalha++; }
                    }
                    // A row counts as imported even when its photo was refused, so photo failures
                    // are a subset of ok. Example: 10 rows with one failed create and two bad
                    // photos give "9 importado(s), 2 foto(s) rejeitada(s)…, 1 erro(s)".
                    ok++;
                }
                catch { erros++; }
            }

            var resultado = $"Importação concluída: {ok} importado(s)";
            if (fotosFalha > 0) resultado += $", {fotosFalha} foto(s) rejeitada(s) pelo dispositivo";
            if (erros > 0) resultado += $", {erros} erro(s)";
            // The summary replaces the last progress message in the success colour, even when
            // errors were counted.
            Definir_Status(resultado + ".");
            await LoadUsersTabAsync();
        }
        catch (OperationCanceledException) { Definir_Status("Operação cancelada.", error: true); }
        catch (Exception ex) { Definir_Status($"Erro: {ex.Message}", error: true); }
        finally
        {
            // Pairs with Util.Trabalho.Iniciar(true) above. Being in finally, it runs on every
            // exit path.
            Util.Trabalho.Descansar();
            _usrOperationActive = false;
            Gerenciar_Ribbon();
        }
    }

    // ── HELPERS ───────────────────────────────────────────────────────────────

    private void Definir_Status(string msg, bool error = false, bool working = false)
    {
        // Calls may arrive from a non-UI thread, so the update is marshalled to the UI thread
        // first.
        if (InvokeRequired) { Invoke(new Action(() => Definir_Status(msg, error, working))); return; }
        // The label sizes itself vertically and wraps, so long error texts grow downwards.
        labelControl_Status.Text = msg;
        // Error takes precedence over working when both are passed.
        labelControl_Status.Appearance.ForeColor = error
            ? Color.FromArgb(180, 40, 40)
            : working ? Color.FromArgb(41, 128, 185) : Color.FromArgb(39, 120, 60);
    }

    // ── RIBBON ────────────────────────────────────────────────────────────────

    public void Criar_Ribbon(RibbonPage objRibbonPage)
    {
        // Adds an import group and a close group to a ribbon page the host owns. These are
        // separate from the ribbon embedded in the detail panel.
        var grupoSinc = objRibbonPage.CALTARIX_Criar_Grupo("Alreraizar", "ribbonPageGroup_Alreraizar");
        grupoSinc.Tag = "##";
        _btnImportarColaboradores = grupoSinc.CALTARIX_Criar_Botao("Importar Colaboradores", "barButtonItem_ImportarFuncionarios", CALTARIX.Resources.Icones_SVG.Importar_1, CALTARIX.Resources.Icones_SVG.Importar_1);
        // Calling this again adds another group and button, and only the newest button is kept for
        // Gerenciar_Ribbon.
        _btnImportarColaboradores.ItemClick += BtnImportarFuncionarios_ItemClick;

        var grupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
        grupo.Tag = "##";
        var btnFechar = grupo.CALTARIX_Criar_Botao_Fechar();
        // Closes the form that hosts the control, if there is one.
        btnFechar.ItemClick += (s, ev) => { this.ParentForm?.Close(); };

        // Runs last so the new import button starts in the right state.
        Gerenciar_Ribbon();
    }

    /// <summary>
    /// Recomputes which buttons are enabled from three inputs: the connection, the busy flag and
    /// whether a row has focus. It is called after every change to any of them.
    /// </summary>
    public void Gerenciar_Ribbon()
    {
        if (myRibbonControl == null) return;
        // A negative handle means no data row is focused.
        var hasRow = gridView_Usuarios.FocusedRowHandle >= 0;
        var online = IsConnected;
        var busy   = _usrOperationActive;

        // Buttons are found by Name, which must match the names set in InitializeComponent.
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Atualizar").Enabled = online && !busy;
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo").Enabled      = online && !busy;
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar").Enabled    = online && !busy;
        // Delete and face enrolment also need a focused row. The other actions need only a
        // connection and no running operation.
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled   = online && !busy && hasRow;
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_CadastrarFace").Enabled = online && !busy && hasRow;
        // The import button lives on the host's ribbon page and stays null until Criar_Ribbon
        // runs.
        if (_btnImportarColaboradores != null) _btnImportarColaboradores.Enabled = online && !busy;
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the designer component container before the base class disposes the child
        // controls.
        if (disposing) components?.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: the grid fills the left side and a 420-pixel panel docked right holds the
    /// embedded ribbon, picture, fields and status label. The column FieldName values must match
    /// the DataTable columns, and the item names must match Gerenciar_Ribbon's lookups.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(uscIDFace_Usuarios));
        gridControl_Usuarios = new DevExpress.XtraGrid.GridControl();
        gridView_Usuarios = new GridView();
        gridColumn_Id = new GridColumn();
        gridColumn_Name = new GridColumn();
        gridColumn_Registration = new GridColumn();
        gridColumn_Departament = new GridColumn();
        gridColumn_HasPhoto = new GridColumn();
        panelControl_Detalhe = new PanelControl();
        ribbonControl_Acoes = new RibbonControl();
        barButtonItem_Atualizar = new BarButtonItem();
        barButtonItem_Novo = new BarButtonItem();
        barButtonItem_Salvar = new BarButtonItem();
        barButtonItem_Excluir = new BarButtonItem();
        barButtonItem_CadastrarFace = new BarButtonItem();
        ribbonPage_Acoes = new RibbonPage();
        ribbonPageGroup_Acoes = new RibbonPageGroup();
        labelControl_Status = new LabelControl();
        simpleButton_SelecionarFoto = new SimpleButton();
        textEdit_CaminhoFoto = new TextEdit();
        labelControl_CaminhoFoto = new LabelControl();
        spinEdit_Departamento = new SpinEdit();
        labelControl_Departamento = new LabelControl();
        textEdit_Matricula = new TextEdit();
        labelControl_Matricula = new LabelControl();
        textEdit_Nome = new TextEdit();
        labelControl_Nome = new LabelControl();
        textEdit_Id = new TextEdit();
        labelControl_Id = new LabelControl();
        pictureEdit_FotoDetalhe = new PictureEdit();
        ((ISupportInitialize)gridControl_Usuarios).BeginInit();
        ((ISupportInitialize)gridView_Usuarios).BeginInit();
        ((ISupportInitialize)panelControl_Detalhe).BeginInit();
        panelControl_Detalhe.SuspendLayout();
        ((ISupportInitialize)ribbonControl_Acoes).BeginInit();
        ((ISupportInitialize)textEdit_CaminhoFoto.Properties).BeginInit();
        ((ISupportInitialize)spinEdit_Departamento.Properties).BeginInit();
        ((ISupportInitialize)textEdit_Matricula.Properties).BeginInit();
        ((ISupportInitialize)textEdit_Nome.Properties).BeginInit();
        ((ISupportInitialize)textEdit_Id.Properties).BeginInit();
        ((ISupportInitialize)pictureEdit_FotoDetalhe.Properties).BeginInit();
        SuspendLayout();
        //
        // gridControl_Usuarios
        //
        gridControl_Usuarios.Dock = DockStyle.Fill;
        gridControl_Usuarios.Location = new Point(0, 0);
        gridControl_Usuarios.MainView = gridView_Usuarios;
        gridControl_Usuarios.Name = "gridControl_Usuarios";
        gridControl_Usuarios.Size = new Size(680, 650);
        gridControl_Usuarios.TabIndex = 0;
        gridControl_Usuarios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Usuarios });
        //
        // gridView_Usuarios
        //
        gridView_Usuarios.Columns.AddRange(new GridColumn[] { gridColumn_Id, gridColumn_Name, gridColumn_Registration, gridColumn_Departament, gridColumn_HasPhoto });
        gridView_Usuarios.GridControl = gridControl_Usuarios;
        gridView_Usuarios.Name = "gridView_Usuarios";
        gridView_Usuarios.OptionsView.ColumnAutoWidth = false;
        //
        // gridColumn_Id
        //
        gridColumn_Id.AppearanceCell.Options.UseTextOptions = true;
        gridColumn_Id.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
        gridColumn_Id.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn_Id.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
        gridColumn_Id.Caption = "ID";
        gridColumn_Id.FieldName = "Id";
        gridColumn_Id.Name = "gridColumn_Id";
        gridColumn_Id.OptionsColumn.FixedWidth = true;
        gridColumn_Id.Visible = true;
        gridColumn_Id.VisibleIndex = 0;
        gridColumn_Id.Width = 70;
        //
        // gridColumn_Name
        //
        gridColumn_Name.Caption = "Nome";
        gridColumn_Name.FieldName = "Name";
        gridColumn_Name.Name = "gridColumn_Name";
        gridColumn_Name.Visible = true;
        gridColumn_Name.VisibleIndex = 1;
        gridColumn_Name.Width = 240;
        //
        // gridColumn_Registration
        //
        gridColumn_Registration.Caption = "Matrícula";
        gridColumn_Registration.FieldName = "Registration";
        gridColumn_Registration.Name = "gridColumn_Registration";
        gridColumn_Registration.OptionsColumn.FixedWidth = true;
        gridColumn_Registration.Visible = true;
        gridColumn_Registration.VisibleIndex = 2;
        gridColumn_Registration.Width = 120;
        //
        // gridColumn_Departament
        //
        gridColumn_Departament.AppearanceCell.Options.UseTextOptions = true;
        gridColumn_Departament.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        gridColumn_Departament.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn_Departament.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        gridColumn_Departament.Caption = "Depto";
        gridColumn_Departament.FieldName = "Departament";
        gridColumn_Departament.Name = "gridColumn_Departament";
        gridColumn_Departament.OptionsColumn.FixedWidth = true;
        gridColumn_Departament.Visible = true;
        gridColumn_Departament.VisibleIndex = 3;
        gridColumn_Departament.Width = 60;
        //
        // gridColumn_HasPhoto
        //
        gridColumn_HasPhoto.AppearanceCell.Options.UseTextOptions = true;
        gridColumn_HasPhoto.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        gridColumn_HasPhoto.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn_HasPhoto.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        gridColumn_HasPhoto.Caption = "Foto";
        gridColumn_HasPhoto.FieldName = "HasPhoto";
        gridColumn_HasPhoto.Name = "gridColumn_HasPhoto";
        gridColumn_HasPhoto.OptionsColumn.FixedWidth = true;
        gridColumn_HasPhoto.Visible = true;
        gridColumn_HasPhoto.VisibleIndex = 4;
        gridColumn_HasPhoto.Width = 50;
        //
        // panelControl_Detalhe
        //
        panelControl_Detalhe.Controls.Add(ribbonControl_Acoes);
        panelControl_Detalhe.Controls.Add(labelControl_Status);
        panelControl_Detalhe.Controls.Add(simpleButton_SelecionarFoto);
        panelControl_Detalhe.Controls.Add(textEdit_CaminhoFoto);
        panelControl_Detalhe.Controls.Add(labelControl_CaminhoFoto);
        panelControl_Detalhe.Controls.Add(spinEdit_Departamento);
        panelControl_Detalhe.Controls.Add(labelControl_Departamento);
        panelControl_Detalhe.Controls.Add(textEdit_Matricula);
        panelControl_Detalhe.Controls.Add(labelControl_Matricula);
        panelControl_Detalhe.Controls.Add(textEdit_Nome);
        panelControl_Detalhe.Controls.Add(labelControl_Nome);
        panelControl_Detalhe.Controls.Add(textEdit_Id);
        panelControl_Detalhe.Controls.Add(labelControl_Id);
        panelControl_Detalhe.Controls.Add(pictureEdit_FotoDetalhe);
        panelControl_Detalhe.Dock = DockStyle.Right;
        panelControl_Detalhe.Location = new Point(680, 0);
        panelControl_Detalhe.Name = "panelControl_Detalhe";
        panelControl_Detalhe.Size = new Size(420, 650);
        panelControl_Detalhe.TabIndex = 1;
        //
        // ribbonControl_Acoes
        //
        ribbonControl_Acoes.AllowMinimizeRibbon = false;
        ribbonControl_Acoes.DrawGroupCaptions = DefaultBoolean.False;
        ribbonControl_Acoes.DrawGroupsBorderMode = DefaultBoolean.True;
        ribbonControl_Acoes.ExpandCollapseItem.Id = 0;
        ribbonControl_Acoes.Items.AddRange(new BarItem[] { ribbonControl_Acoes.ExpandCollapseItem, barButtonItem_Atualizar, barButtonItem_Novo, barButtonItem_Salvar, barButtonItem_Excluir, barButtonItem_CadastrarFace });
        ribbonControl_Acoes.Location = new Point(2, 2);
        ribbonControl_Acoes.MaxItemId = 6;
        ribbonControl_Acoes.Name = "ribbonControl_Acoes";
        ribbonControl_Acoes.Pages.AddRange(new RibbonPage[] { ribbonPage_Acoes });
        ribbonControl_Acoes.ShowApplicationButton = DefaultBoolean.False;
        ribbonControl_Acoes.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
        ribbonControl_Acoes.ShowExpandCollapseButton = DefaultBoolean.False;
        ribbonControl_Acoes.ShowMoreCommandsButton = DefaultBoolean.False;
        ribbonControl_Acoes.ShowPageHeadersInFormCaption = DefaultBoolean.False;
        ribbonControl_Acoes.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
        ribbonControl_Acoes.ShowQatLocationSelector = false;
        ribbonControl_Acoes.ShowToolbarCustomizeItem = false;
        ribbonControl_Acoes.Size = new Size(416, 109);
        ribbonControl_Acoes.Toolbar.ShowCustomizeItem = false;
        ribbonControl_Acoes.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
        //
        // barButtonItem_Atualizar
        //
        barButtonItem_Atualizar.Caption = "Atualizar";
        barButtonItem_Atualizar.Id = 1;
        barButtonItem_Atualizar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage");
        barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
        //
        // barButtonItem_Novo
        //
        barButtonItem_Novo.Caption = "Novo";
        barButtonItem_Novo.Id = 2;
        barButtonItem_Novo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage");
        barButtonItem_Novo.Name = "barButtonItem_Novo";
        //
        // barButtonItem_Salvar
        //
        barButtonItem_Salvar.Caption = "Salvar";
        barButtonItem_Salvar.Id = 3;
        barButtonItem_Salvar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage");
        barButtonItem_Salvar.Name = "barButtonItem_Salvar";
        //
        // barButtonItem_Excluir
        //
        barButtonItem_Excluir.Caption = "Excluir";
        barButtonItem_Excluir.Id = 4;
        barButtonItem_Excluir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage");
        barButtonItem_Excluir.Name = "barButtonItem_Excluir";
        //
        // barButtonItem_CadastrarFace
        //
        barButtonItem_CadastrarFace.Caption = "Cadastrar\r\nFace";
        barButtonItem_CadastrarFace.Id = 5;
        barButtonItem_CadastrarFace.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_CadastrarFace.ImageOptions.SvgImage");
        barButtonItem_CadastrarFace.Name = "barButtonItem_CadastrarFace";
        //
        // ribbonPage_Acoes
        //
        ribbonPage_Acoes.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup_Acoes });
        ribbonPage_Acoes.Name = "ribbonPage_Acoes";
        ribbonPage_Acoes.Text = "Ações";
        //
        // ribbonPageGroup_Acoes
        //
        ribbonPageGroup_Acoes.ItemLinks.Add(barButtonItem_Atualizar);
        ribbonPageGroup_Acoes.ItemLinks.Add(barButtonItem_Novo);
        ribbonPageGroup_Acoes.ItemLinks.Add(barButtonItem_Salvar);
        ribbonPageGroup_Acoes.ItemLinks.Add(barButtonItem_Excluir);
        ribbonPageGroup_Acoes.ItemLinks.Add(barButtonItem_CadastrarFace);
        ribbonPageGroup_Acoes.Name = "ribbonPageGroup_Acoes";
        ribbonPageGroup_Acoes.Text = "ribbonPageGroup_Acoes";
        //
        // labelControl_Status
        //
        labelControl_Status.Appearance.Options.UseTextOptions = true;
        labelControl_Status.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        labelControl_Status.AutoSizeMode = LabelAutoSizeMode.Vertical;
        labelControl_Status.Location = new Point(6, 599);
        labelControl_Status.Name = "labelControl_Status";
        labelControl_Status.Size = new Size(398, 0);
        labelControl_Status.TabIndex = 12;
        //
        // simpleButton_SelecionarFoto
        //
        simpleButton_SelecionarFoto.Location = new Point(351, 567);
        simpleButton_SelecionarFoto.Name = "simpleButton_SelecionarFoto";
        simpleButton_SelecionarFoto.Size = new Size(53, 22);
        simpleButton_SelecionarFoto.TabIndex = 11;
        simpleButton_SelecionarFoto.Text = "…";
        simpleButton_SelecionarFoto.Click += BtnSelecionarFoto_Click;
        //
        // textEdit_CaminhoFoto
        //
        textEdit_CaminhoFoto.Location = new Point(6, 569);
        textEdit_CaminhoFoto.Name = "textEdit_CaminhoFoto";
        textEdit_CaminhoFoto.Properties.ReadOnly = true;
        textEdit_CaminhoFoto.Size = new Size(340, 20);
        textEdit_CaminhoFoto.TabIndex = 10;
        //
        // labelControl_CaminhoFoto
        //
        labelControl_CaminhoFoto.Location = new Point(6, 551);
        labelControl_CaminhoFoto.Name = "labelControl_CaminhoFoto";
        labelControl_CaminhoFoto.Size = new Size(73, 13);
        labelControl_CaminhoFoto.TabIndex = 9;
        labelControl_CaminhoFoto.Text = "Foto (arquivo):";
        //
        // spinEdit_Departamento
        //
        spinEdit_Departamento.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
        spinEdit_Departamento.Location = new Point(6, 521);
        spinEdit_Departamento.Name = "spinEdit_Departamento";
        spinEdit_Departamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        spinEdit_Departamento.Properties.IsFloatValue = false;
        spinEdit_Departamento.Properties.Mask.EditMask = "N00";
        spinEdit_Departamento.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
        spinEdit_Departamento.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        spinEdit_Departamento.Size = new Size(100, 20);
        spinEdit_Departamento.TabIndex = 8;
        //
        // labelControl_Departamento
        //
        labelControl_Departamento.Location = new Point(6, 503);
        labelControl_Departamento.Name = "labelControl_Departamento";
        labelControl_Departamento.Size = new Size(73, 13);
        labelControl_Departamento.TabIndex = 7;
        labelControl_Departamento.Text = "Departamento:";
        //
        // textEdit_Matricula
        //
        textEdit_Matricula.Location = new Point(6, 473);
        textEdit_Matricula.Name = "textEdit_Matricula";
        textEdit_Matricula.Size = new Size(398, 20);
        textEdit_Matricula.TabIndex = 6;
        //
        // labelControl_Matricula
        //
        labelControl_Matricula.Location = new Point(6, 455);
        labelControl_Matricula.Name = "labelControl_Matricula";
        labelControl_Matricula.Size = new Size(47, 13);
        labelControl_Matricula.TabIndex = 5;
        labelControl_Matricula.Text = "Matrícula:";
        //
        // textEdit_Nome
        //
        textEdit_Nome.Location = new Point(6, 425);
        textEdit_Nome.Name = "textEdit_Nome";
        textEdit_Nome.Size = new Size(398, 20);
        textEdit_Nome.TabIndex = 4;
        //
        // labelControl_Nome
        //
        labelControl_Nome.Location = new Point(6, 407);
        labelControl_Nome.Name = "labelControl_Nome";
        labelControl_Nome.Size = new Size(31, 13);
        labelControl_Nome.TabIndex = 3;
        labelControl_Nome.Text = "Nome:";
        //
        // textEdit_Id
        //
        textEdit_Id.Location = new Point(6, 377);
        textEdit_Id.Name = "textEdit_Id";
        textEdit_Id.Properties.ReadOnly = true;
        textEdit_Id.Size = new Size(398, 20);
        textEdit_Id.TabIndex = 2;
        //
        // labelControl_Id
        //
        labelControl_Id.Location = new Point(6, 359);
        labelControl_Id.Name = "labelControl_Id";
        labelControl_Id.Size = new Size(15, 13);
        labelControl_Id.TabIndex = 1;
        labelControl_Id.Text = "ID:";
        //
        // pictureEdit_FotoDetalhe
        //
        pictureEdit_FotoDetalhe.Location = new Point(6, 153);
        pictureEdit_FotoDetalhe.Name = "pictureEdit_FotoDetalhe";
        pictureEdit_FotoDetalhe.Properties.NullText = "Sem foto";
        pictureEdit_FotoDetalhe.Properties.ShowMenu = false;
        pictureEdit_FotoDetalhe.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
        pictureEdit_FotoDetalhe.Size = new Size(398, 200);
        pictureEdit_FotoDetalhe.TabIndex = 0;
        //
        // uscIDFace_Usuarios
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gridControl_Usuarios);
        Controls.Add(panelControl_Detalhe);
        Name = "uscIDFace_Usuarios";
        Size = new Size(1100, 650);
        ((ISupportInitialize)gridControl_Usuarios).EndInit();
        ((ISupportInitialize)gridView_Usuarios).EndInit();
        ((ISupportInitialize)panelControl_Detalhe).EndInit();
        panelControl_Detalhe.ResumeLayout(false);
        panelControl_Detalhe.PerformLayout();
        ((ISupportInitialize)ribbonControl_Acoes).EndInit();
        ((ISupportInitialize)textEdit_CaminhoFoto.Properties).EndInit();
        ((ISupportInitialize)spinEdit_Departamento.Properties).EndInit();
        ((ISupportInitialize)textEdit_Matricula.Properties).EndInit();
        ((ISupportInitialize)textEdit_Nome.Properties).EndInit();
        ((ISupportInitialize)textEdit_Id.Properties).EndInit();
        ((ISupportInitialize)pictureEdit_FotoDetalhe.Properties).EndInit();
        ResumeLayout(false);
    }
}
