using UnityEngine;

public class egg : MonoBehaviour {

    public int Id;

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.transform.tag == "Player")
        {
            // eggsRender shows this egg once "egg"+Id holds its Id.
            PlayerPrefs.SetInt("egg" + Id, Id);
            coll.gameObject.SendMessage("isEggs");
            Destroy(this.gameObject);
        }
     }
}
