/*
 * Lets a piece be dragged with the first touch and dropped onto the target objeto1. Being generic,
 * Objeto<T> gives each closed type, such as Objeto1, its own static locked, correctos and
 * incorrectos, which other scripts read. A drop within half a unit of the target on both axes
 * snaps and locks the piece and counts a right answer. Any other drop sends the piece home and
 * counts a wrong one.
 */
using UnityEngine;

public class Objeto<T> : MonoBehaviour
{

    [SerializeField] private Transform objeto1;
    private Vector2 initialPosition;
    private float deltaX, deltaY;
    private bool arrastrado;
    public static bool locked;

    private Vector2 mousePosition;

    public static int correctos;
    public static int incorrectos;

    public GameObject objeto;

    void Start()
    {
        initialPosition = transform.position;
        // Each game starts from zero, also when the scene is played again.
        correctos = 0;
        incorrectos = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // locked is static, so once one instance snaps, every instance of the same type stops
        // reacting to touches.
        if (Input.touchCount > 0 && !locked)
        {
            Touch touch = Input.GetTouch(0);
            Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);

            switch (touch.phase)
            {
                case TouchPhase.Began:


                    // OverlapPoint returns a collider under the touch, and the drag starts only
                    // when it is this one. The finger-to-piece offset is kept so the piece does
                    // not jump under the finger.
                    if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPosition))
                    {
                        deltaX = touchPosition.x - transform.position.x;
                        deltaY = touchPosition.y - transform.position.y;
                        arrastrado = true;

                    }

                    break;

                case TouchPhase.Moved:

                    if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPosition))
                    {

                        transform.position = new Vector2(touchPosition.x - deltaX, touchPosition.y - deltaY);

                    }

                    break;


                case TouchPhase.Ended:

                    // Only the piece that the touch began on counts the drop.
                    if (!arrastrado)
                    {
                        break;
                    }
                    arrastrado = false;

                    // For example, a piece at (2.3, 1.1) with the target at (2.0, 1.4) is 0.3 off
                    // on each axis, so it snaps.
                    if (Mathf.Abs(transform.position.x - objeto1.position.x) <= .5 && Mathf.Abs(transform.position.y - objeto1.position.y) <= .5)
                    {

                        transform.position = new Vector2(objeto1.position.x, objeto1.position.y);
                        locked = true;
                        correctos++;
                        objeto.GetComponent<Animator>().Play("recompensa");
                    }
                    else
                    {
                        transform.position = new Vector2(initialPosition.x, initialPosition.y);
                        correctos--;
                        incorrectos++;


                    }
                    break;
            }
        }

    }
}

public class Objeto1 : Objeto<Objeto1> { }
