/*
 * A url_button_s with nothing added: pressing it opens its url.
 */
using UnityEngine;

public class moregames_s : url_button_s {
}
