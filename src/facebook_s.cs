/*
 * A url_button_s with nothing added: pressing it opens its url.
 */
using UnityEngine;

public class facebook_s : url_button_s {
}
