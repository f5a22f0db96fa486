using UnityEngine;

public class PlayHeadMover : MonoBehaviour
{
    public Transform startPoint; //Ponto inicial da barra de progess
    public Transform endPoint; //ponto final da barra de progresso

    //Começa a mover a "bola" da barra de progresso progressivamente
    public void MovePlayHead(double playedFraction)
    {
        // Fraction 0 puts the head at startPoint and 1 at endPoint; for example, 0.5 is halfway.
        // Lerp clamps values outside 0 to 1.
        transform.position = Vector3.Lerp(startPoint.position, endPoint.position, (float) playedFraction);
    }
}
