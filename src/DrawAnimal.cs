using UnityEngine;

public class DrawAnimal : MonoBehaviour {
}
