/*
 * Rebuilds the decoration lighting schedule whenever the AudioFightGameplay on this object changes
 * music state. PopulateActualList reads that state's notes from AudioReadMIDI and sorts each
 * LevelNote into a per-note list by its note string. It does the same for the matching hazard
 * state and picks a zone color. Each nonempty decoration list then goes, with its MeshRenderer and
 * the color, to a VipGigSyncComponent, which schedules the emission changes. Awake subscribes the
 * handler and OnDestroy removes it. The lists are reused across states, so each call clears them
 * before filling them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Esse script é responsavel por iniciar os componentes de SyncComponent
/// Possuindo as variaveis de LevelNote e MeshRenderer a disposição,
/// Para definir os parametros de disparo de cada srt e seu material de emissão para a sincronia com a música
/// </summary>
public class VipGigSyncFX : MonoBehaviour
{
    // Variaveis de acesso e sincronia com a MIDI até o Sync FX
    AudioReadMIDI midiData;
    /// <summary>
    /// Kept so that OnDestroy can unsubscribe from the same event source that Awake subscribed to.
    /// </summary>
    AudioFightGameplay audioFightgameplay;
    float timer;

    /// <summary>
    /// These are the start positions passed to each component's Initialize. ResetMIDI zeros all of
    /// them after every state change, and no other code in this class assigns these fields, so
    /// every component here starts from the first note of its list.
    /// </summary>
    int index_n_12 = 0;
    int index_n_13 = 0;
    int index_n_14 = 0;
    int index_n_15 = 0;
    int index_n_24 = 0;
    int index_n_25 = 0;
    int index_n_26 = 0;
    int index_n_27 = 0;
    int index_n_28 = 0;
    int index_n_29 = 0;
    int index_n_30 = 0;
    int index_n_31 = 0;
    int index_n_32 = 0;
    int index_n_33 = 0;
    int index_n_50 = 0;
    int index_n_51 = 0;
    int index_n_60 = 0;
    int index_n_61 = 0;
    int index_n_70 = 0;
    int index_n_71 = 0;
    int index_n_72 = 0;
    int index_n_73 = 0;
    int index_n_74 = 0;
    int index_n_75 = 0;

    bool initialize = false;
    //+++++++++++++++++++++++++++++++++

    // Variaveis para referencia do que será modificado
    public MeshRenderer mat_chao;
    /// <summary>
    /// Like mat_chao above, each renderer is paired in PopulateActualList with the syncComp_ field
    /// of the same name and one note list, for example mat_laser03 with syncComp_laser03 and n_26.
    /// It must be assigned whenever its note has entries, because Initialize sets the color on its
    /// shared material at once. Being the shared material, the change reaches every renderer that
    /// uses it.
    /// </summary>
    public MeshRenderer mat_piramidebase;
    public MeshRenderer mat_piramideponta;
    public MeshRenderer mat_laser01;
    public MeshRenderer mat_laser02;
    public MeshRenderer mat_laser03;
    public MeshRenderer mat_laser04;
    public MeshRenderer mat_laser05;
    public MeshRenderer mat_laser06;
    public MeshRenderer mat_laser07;
    public MeshRenderer mat_laser08;
    public MeshRenderer mat_laser09;
    public MeshRenderer mat_laser10;
    //++++++++++++++++++++++++++++++++++++++++

    // Componente de sincronia da emissão
    public VipGigSyncComponent syncComp_chao;
    /// <summary>
    /// Only the list is checked before Initialize is called, so a component left unassigned while
    /// its note has entries is not skipped.
    /// </summary>
    public VipGigSyncComponent syncComp_piramidebase;
    public VipGigSyncComponent syncComp_piramideponta;    
    public VipGigSyncComponent syncComp_laser01;
    public VipGigSyncComponent syncComp_laser02;
    public VipGigSyncComponent syncComp_laser03;
    public VipGigSyncComponent syncComp_laser04;
    public VipGigSyncComponent syncComp_laser05;
    public VipGigSyncComponent syncComp_laser06;
    public VipGigSyncComponent syncComp_laser07;
    public VipGigSyncComponent syncComp_laser08;
    public VipGigSyncComponent syncComp_laser09;
    public VipGigSyncComponent syncComp_laser10;
    //++++++++++++++++++++++++++++++++

    // Cores para as decorações de cada zona
    // DEVEM SER ADICIONADAS NO MIDI PARA ACESSO
    public Color color01;
    /// <summary>
    /// PopulateActualList picks one of these per state: intro and part_01 use color01, part_02 uses
    /// color02 and part_03 uses color03.
    /// </summary>
    public Color color02;
    public Color color03;
    /// <summary>
    /// Holds the last zone color chosen. Any state outside intro and the three parts reuses it, so
    /// the decorations keep the previous zone's color. It stays the default Color, with all
    /// components zero, until one of those states arrives.
    /// </summary>
    Color actualColor;
    //+++++++++++++++++++++++++++++++

    //Criação das listas de acesso ao MIDI
    List<LevelNote> n_12 = new List<LevelNote>();
    /// <summary>
    /// Each list collects the LevelNotes whose note string equals one m_ key. The component it is
    /// passed to keeps a reference to this same list, so clearing it in PopulateActualList also
    /// empties the list that component was given earlier.
    /// </summary>
    List<LevelNote> n_13 = new List<LevelNote>();
    List<LevelNote> n_14 = new List<LevelNote>();
    List<LevelNote> n_15 = new List<LevelNote>();
    List<LevelNote> n_24 = new List<LevelNote>();
    List<LevelNote> n_25 = new List<LevelNote>();
    List<LevelNote> n_26 = new List<LevelNote>();
    List<LevelNote> n_27 = new List<LevelNote>();
    List<LevelNote> n_28 = new List<LevelNote>();
    List<LevelNote> n_29 = new List<LevelNote>();
    List<LevelNote> n_30 = new List<LevelNote>();
    List<LevelNote> n_31 = new List<LevelNote>();
    List<LevelNote> n_32 = new List<LevelNote>();
    List<LevelNote> n_33 = new List<LevelNote>();
    List<LevelNote> n_50 = new List<LevelNote>();
    List<LevelNote> n_51 = new List<LevelNote>();
    List<LevelNote> n_60 = new List<LevelNote>();
    List<LevelNote> n_61 = new List<LevelNote>();
    List<LevelNote> n_70 = new List<LevelNote>();
    List<LevelNote> n_71 = new List<LevelNote>();
    List<LevelNote> n_72 = new List<LevelNote>();
    List<LevelNote> n_73 = new List<LevelNote>();
    List<LevelNote> n_74 = new List<LevelNote>();
    List<LevelNote> n_75 = new List<LevelNote>();
    //++++++++++++++++++++++++++++++++

    //Propriedades do shader de emissão
    readonly string s_intensity = "_EmissionIntensity";
    readonly string s_Height = "_Dissolve";
    //+++++++++++++++++++++++++++

    // Variaveis String para comparar na lista de acesso as notas
    public readonly string m_chao = "n=12";
    /// <summary>
    /// Keys are compared with string Equals, so the match is exact and case-sensitive: a note
    /// reading "N=12" or "n=12 " goes into no list.
    /// </summary>
    public readonly string m_piramideBase = "n=13";
    public readonly string m_piramidePonta = "n=14";
    public readonly string m_ceu = "n=15";
    public readonly string m_laser01 = "n=24";
    public readonly string m_laser02 = "n=25";
    public readonly string m_laser03 = "n=26";
    public readonly string m_laser04 = "n=27";
    public readonly string m_laser05 = "n=28";
    public readonly string m_laser06 = "n=29";
    public readonly string m_laser07 = "n=30";
    public readonly string m_laser08 = "n=31";
    public readonly string m_laser09 = "n=32";
    public readonly string m_laser10 = "n=33";
    public readonly string m_hazardCaixaEsq = "n=60";
    public readonly string m_hazardCaixaDir = "n=61";
    public readonly string m_hazardLaser01 = "n=50";
    public readonly string m_hazardLaser02 = "n=51";
    public readonly string m_hazardLaserChao01 = "n=70";
    public readonly string m_hazardLaserChao02 = "n=71";
    public readonly string m_hazardLaserChao03 = "n=72";
    public readonly string m_hazardLaserChao04 = "n=73";
    public readonly string m_hazardLaserChao05 = "n=74";
    public readonly string m_hazardLaserChao06 = "n=75";

    public readonly string p_note01 = "c=33";




    /// <summary>
    /// Both components are read from this same GameObject. The handler is attached here, so state
    /// changes raised before Awake never reach PopulateActualList.
    /// </summary>
    void Awake()
    {
        // Inicia componentes
        midiData = GetComponent<AudioReadMIDI>();
        audioFightgameplay = GetComponent<AudioFightGameplay>();
        audioFightgameplay.OnStateChange += new AudioFightGameplay.StateHandler(PopulateActualList);
    }

    /// <summary>
    /// Runs on every state change. For example, part_02 sorts the part_02 notes, then the
    /// part_02Hazards notes, selects color02 and reinitializes each decoration whose list is
    /// nonempty.
    /// </summary>
    void PopulateActualList(MusicStates _state)
    {
        if (_state == MusicStates.intro)
        {
            initialize = true;
        }

        // The lists are cleared first because they are reused and the components hold references
        // to them. Without this, notes from earlier states would pile up and be scheduled again on
        // the next Initialize.
        n_12.Clear();
        n_13.Clear();
        n_14.Clear();
        n_15.Clear();
        n_24.Clear();
        n_25.Clear();
        n_26.Clear();
        n_27.Clear();
        n_28.Clear();
        n_29.Clear();
        n_30.Clear();
        n_31.Clear();
        n_32.Clear();
        n_33.Clear();
        n_50.Clear();
        n_51.Clear();
        n_60.Clear();
        n_61.Clear();
        n_70.Clear();
        n_71.Clear();
        n_72.Clear();
        n_73.Clear();
        n_74.Clear();
        n_75.Clear();

        // Ve todas as notas da _lista atual e adiciona nas listas pge
        for (int i = 0; i < midiData.GetList(_state).Count; i++)
        {
            if (midiData.GetList(_state)[i].note.Equals(m_chao))
            {
                AddNoteToList(n_12, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_piramideBase))
            {
                AddNoteToList(n_13, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_piramidePonta))
            {
                AddNoteToList(n_14, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_ceu))
            {
                AddNoteToList(n_15, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser01))
            {
                AddNoteToList(n_24, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser02))
            {
                AddNoteToList(n_25, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser03))
            {
                AddNoteToList(n_26, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser04))
            {
                AddNoteToList(n_27, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser05))
            {
                AddNoteToList(n_28, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser06))
            {
                AddNoteToList(n_29, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser07))
            {
                AddNoteToList(n_30, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser08))
            {
                AddNoteToList(n_31, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser09))
            {
                AddNoteToList(n_32, midiData.GetList(_state)[i]);
            }
            else if (midiData.GetList(_state)[i].note.Equals(m_laser10))
            {
                AddNoteToList(n_33, midiData.GetList(_state)[i]);
            }
        }

        //Adiciona os Hazards
        MusicStates _hazardState = MusicStates.intro;
        Color _color = Color.white;

        // Intro shares part_01's hazard state and color, so the song start and part one are lit
        // the same way.
        switch (_state)
        {
            case MusicStates.part_01:
                _hazardState = MusicStates.part_01Hazards;
                _color = color01;
                actualColor = _color;
                break;
            case MusicStates.intro:
                _hazardState = MusicStates.part_01Hazards;
                _color = color01;
                actualColor = _color;
                break;
            case MusicStates.part_02:
                _hazardState = MusicStates.part_02Hazards;
                _color = color02;
                actualColor = _color;
                break;
            case MusicStates.part_03:
                _hazardState = MusicStates.part_03Hazards;
                _color = color03;
                actualColor = _color;
                break;
            // This covers every other state, the hazard states included. The color is carried over
            // from actualColor and _hazardState stays intro.
            default:
                _color = actualColor;
                break;
        }
        // This passes only when the switch picked one of the three hazard states.
        if (_hazardState == MusicStates.part_01Hazards || _hazardState == MusicStates.part_02Hazards || _hazardState == MusicStates.part_03Hazards)
        {
            for (int i = 0; i < midiData.GetList(_hazardState).Count; i++)
            {
                if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardCaixaEsq))
                {
                    AddNoteToList(n_50, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardCaixaDir))
                {
                    AddNoteToList(n_51, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaser01))
                {
                    AddNoteToList(n_60, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaser02))
                {
                    AddNoteToList(n_61, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaserChao01))
                {
                    AddNoteToList(n_70, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaserChao02))
                {
                    AddNoteToList(n_71, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaserChao03))
                {
                    AddNoteToList(n_72, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaserChao04))
                {
                    AddNoteToList(n_73, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaserChao05))
                {
                    AddNoteToList(n_74, midiData.GetList(_hazardState)[i]);
                }
                else if (midiData.GetList(_hazardState)[i].note.Equals(m_hazardLaserChao06))
                {
                    AddNoteToList(n_75, midiData.GetList(_hazardState)[i]);
                }
            }
        }
        
        // Only the ground, pyramid and laser lists reach a component here, and each call is
        // skipped when its list is empty.
        InitializeFX(syncComp_chao, n_12, index_n_12, mat_chao, _color);
        InitializeFX(syncComp_piramidebase, n_13, index_n_13, mat_piramidebase, _color);
        InitializeFX(syncComp_piramideponta, n_14, index_n_14, mat_piramideponta, _color);

        InitializeFX(syncComp_laser01, n_24, index_n_24, mat_laser01, _color);
        InitializeFX(syncComp_laser02, n_25, index_n_25, mat_laser02, _color);
        InitializeFX(syncComp_laser03, n_26, index_n_26, mat_laser03, _color);
        InitializeFX(syncComp_laser04, n_27, index_n_27, mat_laser04, _color);
        InitializeFX(syncComp_laser05, n_28, index_n_28, mat_laser05, _color);
        InitializeFX(syncComp_laser06, n_29, index_n_29, mat_laser06, _color);
        InitializeFX(syncComp_laser07, n_30, index_n_30, mat_laser07, _color);
        InitializeFX(syncComp_laser08, n_31, index_n_31, mat_laser08, _color);
        InitializeFX(syncComp_laser09, n_32, index_n_32, mat_laser09, _color);
        InitializeFX(syncComp_laser10, n_33, index_n_33, mat_laser10, _color);

        // Runs after the components are initialized, so the next state change again passes zero as
        // every start index.
        ResetMIDI();
    }

    /// <summary>
    /// Duplicates are kept: a note listed twice is added twice, and its component schedules it
    /// twice.
    /// </summary>
    void AddNoteToList(List<LevelNote> _list, LevelNote _note)
    {
        _list.Add(_note);
    }

    // Adiciona as variaveis no sync component
    void InitializeFX(VipGigSyncComponent _sync, List<LevelNote> _list, int _index, MeshRenderer _rendererMaterial, Color _color)
    {
        // An empty list returns before Initialize. That component is then not stopped or reset,
        // and any effects it scheduled for an earlier state keep running.
        if (_list.Count <= 0)
        {
            return;
        }


        // Initialize stops the component's coroutines, zeroes its emission intensity, applies the
        // color and starts one timed effect per note in the list.
        _sync.Initialize(_list, _index, _rendererMaterial, _color);
    }

    //*****************************Start FX Methods

    //This method is to verify if the Index is in the right position
    /// <summary>
    /// This method is to verify if the Index is in the right position
    /// </summary>
    /// <param name="_list"></param>
    /// <param name="_index"></param>
    /// <param name="_rendererMaterial"></param>
    /// <param name="_shaderParameter"></param>
    void StartFx(List<LevelNote> _list, int _index, MeshRenderer _rendererMaterial, string _shaderParameter)
    {
        if (_list.Count > 0)
        {
            // Condção que verifica se o index do Midi esta "correto", ou seja, se está ligando e desligando a partir da mesma referencia
            // para evitar que liguemos ex: no posição 0 e desligemos no index 5, pois 0 + 5 = 5 (impar)
            if (_index % 2 != 0)
            {
                _rendererMaterial.material.SetFloat(_shaderParameter, (float)_list[_index].velocityStart);
                Invoke("StartFx", _list[_index].endnoteMillisecond);
            }
            else
            {
                _rendererMaterial.material.SetFloat(_shaderParameter, (float)_list[_index].velocityEnd);
                Invoke("StartFx", _list[_index].startnoteMillisecond);
            }
        }

        // Verifica se o index ta maior que o length do MIDI, se estiver zera o index
        if (_index + 1 >= _list.Count)
        {
            _index = 0;
        }
        else
        {
            _index++;
        }
    }

    void ResetMIDI()
    {
        index_n_12 = 0;
        index_n_13 = 0;
        index_n_14 = 0;
        index_n_15 = 0;
        index_n_24 = 0;
        index_n_25 = 0;
        index_n_26 = 0;
        index_n_27 = 0;
        index_n_28 = 0;
        index_n_29 = 0;
        index_n_30 = 0;
        index_n_31 = 0;
        index_n_32 = 0;
        index_n_33 = 0;
        index_n_50 = 0;
        index_n_51 = 0;
        index_n_60 = 0;
        index_n_61 = 0;
        index_n_70 = 0;
        index_n_71 = 0;
        index_n_72 = 0;
        index_n_73 = 0;
        index_n_74 = 0;
        index_n_75 = 0;        

    }
    //************************************

    void OnDestroy()
    {
        // A new delegate built from the same instance and method compares equal to the one added
        // in Awake, so this removes that subscription.
        audioFightgameplay.OnStateChange -= new AudioFightGameplay.StateHandler(PopulateActualList);
    }
}
