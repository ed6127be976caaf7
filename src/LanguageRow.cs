/*
 * Wraps one row of any language, Twitter or news sheet into a single shape holding only its text.
 * There is one constructor overload per generated row type, so LanguageManager can treat every
 * sheet alike.
 */
using UnityEngine;

public class LanguageRow {
    public string _TEXT;

    public LanguageRow(Google2u.enUSRow row) {
        _TEXT = row._TEXT;
    }

    public LanguageRow(Google2u.ptBRRow row) {
        _TEXT = row._TEXT;
    }

    /// <summary>
    /// The Spanish UI sheet names its text column _TEXTO rather than _TEXT.
    /// </summary>
    public LanguageRow(Google2u.esLARow row) {
        _TEXT = row._TEXTO;
    }

    public LanguageRow(Google2u.ruRURow row) {
        _TEXT = row._TEXT;
    }

    public LanguageRow(Google2u.chChRow row) {
        _TEXT = row._TEXT;
    }

    public LanguageRow(Google2u.Twitter_enUSRow row) {
        _TEXT = row._TEXT;
    }

    public LanguageRow(Google2u.Twitter_ptBRRow row) {
        _TEXT = row._TEXT;
    }

    public LanguageRow(Google2u.Twitter_esLARow row) {
        _TEXT = row._TEXT;
    }

    public LanguageRow(Google2u.Twitter_chCHRow row) {
        _TEXT = row._TEXT;
    }

    public LanguageRow(Google2u.Twitter_ruRURow row) {
        _TEXT = row._TEXT;
    }

    /// <summary>
    /// News rows keep their text in _News.
    /// </summary>
    public LanguageRow(Google2u.News_enUSRow row) {
        _TEXT = row._News;
    }

    public LanguageRow(Google2u.News_ptBRRow row) {
        _TEXT = row._News;
    }
}
