/*
 * Defines two serializable enum sets of statistic keys, with no behaviour attached.
 */
using UnityEngine;

[System.Serializable]

public enum aleCo {
	wynik_w_paru,
	dystans_w_paru,
	near_missy_w_paru,
	wynik_raz,
	dystans_raz,
	near_missy_raz,
	combo,
	bonuxy_zebrane
}
[System.Serializable]
public enum typy {
	zagrania,
	wynik_ogolem,
	dystans_ogolem,
	near_missy_ogolem,
	wynik,
	dystans,
	near_missy
}
