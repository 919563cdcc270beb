/*
 * A url_button_s with nothing added: pressing it opens its url.
 */
using UnityEngine;

public class button_rateme_s : url_button_s {
}
