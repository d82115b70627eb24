/*
 * Enumerations shared across the forms: licence kinds, blank kinds, server address kinds, query
 * targets and colour roles.
 */
namespace Welvevia
{
    // rodzaje licencji: cyfra licencji plus 10 dla nieparzystego znaku kontrolnego (DecodeLicenceTXT)
    public enum LicenceType
    {
        /// <summary>
        /// brak is the enum default, so an unset LicenceType reads as no licence.
        /// </summary>
        brak = 0,
        api_standalone_basic = 1,
        api_standalone_adv = 2,
        api_outsourcing_basic = 3,
        api_outsourcing_adv = 4,
        api_outsourcing_centre = 5,
        api_multi = 6,
        /// <summary>
        /// Each value here is its basic counterpart plus 10, e.g. 14 pairs with api_outsourcing_adv
        /// = 4; api_multi has no such counterpart.
        /// </summary>
        api_extra_standalone_basic = 11,
        api_extra_standalone_adv = 12,
        api_extra_outsourcing_basic = 13,
        api_extra_outsourcing_adv = 14,
        api_extra_outsourcing_centre = 15
    }

    // rodzaje blankietów, zapisywane w bazie jako tekst
    public enum BlankietType { Nieznany, N, U1, U2, U3, U4 }

    /// <summary>
    /// Passed to Konfiguracja.GetServerUrl, as FormSynchronizuj does with WymianaDanych.
    /// </summary>
    public enum UrlType { AktywacjaInit, AktywacjaKlienta, WymianaDanych, Aktualizacja }

    public enum QueryTarget { OsobyGrid, LegitymacjeGrid, LegitymacjeDetails, HologramyGrid, PrzedlozGrid }

    public enum Kolor
    {
        Archiwalne, Zdjecia, Legitymacja, Serwer, Niewydrukowane, Blankiet, Niewazne, Koniec,
        Mifare, OK, ButtonEnabled, ButtonDisabled, selectedRow, MenuBlack
    }
}
