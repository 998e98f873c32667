/*
 * Makes a floor tile react to the player's distance: beyond one unit it sinks, stretches upward
 * and recolours each frame, and within one unit it stops updating and keeps its last state. Start
 * must run first, caching the player and the first child's starting world position that every drop
 * is measured from.
 */
using UnityEngine;

public class Floor : MonoBehaviour {

    GameObject player;
    GameObject child;

    float pos_x;
    float pos_y;
    float pos_z;

    float vy;

    void Start () {
        child = transform.FindChild("Object").gameObject;
        pos_x = gameObject.transform.GetChild(0).position.x;
        pos_y = gameObject.transform.GetChild(0).position.y;
        pos_z = gameObject.transform.GetChild(0).position.z;
        player = GameObject.Find("Player");
    }


    // Update is called once per frame
    void LateUpdate () {
        if(Vector3.Distance(player.transform.position, gameObject.transform.position) > 1) {
            float Move;
            // PingPong bounces between zero and the time since load. At load that length is zero
            // and PingPong gives NaN, so the tile keeps its height and scale.
            Move = Mathf.PingPong(Vector3.Distance(player.transform.position, gameObject.transform.position)/2,Time.timeSinceLevelLoad);
            if (float.IsNaN(Move)) {
                Move = 0;
            }
            // The drop is capped by elapsed time: at distance 4 and ten seconds in, PingPong(2,
            // 10) gives 2, so the tile sits two units below the cached height.
            gameObject.transform.position = new Vector3(pos_x, pos_y - Move, pos_z);
            float Stretch;
            // Distance is taken again after the move above, so the stretch reflects the tile's new
            // position.
            Stretch = Mathf.PingPong(Vector3.Distance(player.transform.position, gameObject.transform.position) / 2, Time.timeSinceLevelLoad);
            if (float.IsNaN(Stretch)) {
                Stretch = 0;
            }
            gameObject.transform.localScale = new Vector3(gameObject.transform.GetChild(0).localScale.x, gameObject.transform.GetChild(0).localScale.y + Stretch, gameObject.transform.GetChild(0).localScale.z);
		
            float maxDistance;
            // Drawn anew each frame, so the colour varies slightly; at distance 3 all four
            // channels, alpha included, come out near 1.
            maxDistance = UnityEngine.Random.Range(2.9f,3.1f);
            Color color = new Vector4(Vector3.Distance(player.transform.position, gameObject.transform.position) / maxDistance, Vector3.Distance(player.transform.position, gameObject.transform.position) / maxDistance, Vector3.Distance(player.transform.position, gameObject.transform.position) / maxDistance, Vector3.Distance(player.transform.position, gameObject.transform.position) / maxDistance);
            child.renderer.material.color = color;
        }
    }
}
